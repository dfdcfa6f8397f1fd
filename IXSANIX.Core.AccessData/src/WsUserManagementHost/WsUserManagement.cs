/*
 * Acts as a client for a SOAP user-management web service. Each remote operation is a blocking
 * method that calls Invoke and casts the first result, plus two Async overloads that call
 * InvokeAsync and later raise a matching Completed event. Each async operation owns a callback
 * field, created on first use, that routes the finished call to a private On...Completed method.
 * That method builds event arguments only when the event has subscribers. The endpoint comes from
 * application settings, and the Url and UseDefaultCredentials overrides share one flag, so
 * credentials turned on automatically for a local endpoint are turned off when the address moves
 * elsewhere.
 */
namespace IXSANIX.Core.AccessData.WsUserManagementHost {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="WsUserManagementSoap", Namespace="http://tempuri.org/")]
    public class WsUserManagement : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Callback for every asynchronous GetUsers call. It is null until GetUsersAsync first
        /// runs, is then built once and reused, and points at OnGetUsersOperationCompleted; the
        /// other OperationCompleted fields below follow the same pattern for their own operations.
        /// </summary>
        private System.Threading.SendOrPostCallback GetUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoleClassOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateRoleClassOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRightClassOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRightDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRightOfRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateRightOfRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRightOfRoleByOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertRightOfRoleByOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRightOfRoleByOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoleOfUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSIGNATUREByUserIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSIGNATUREByUserIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamRoleUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDiagRoleUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserDataByDeptAndRightOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsUserRightValidOperationCompleted;
        
        /// <summary>
        /// Records whether the current UseDefaultCredentials value was chosen on purpose. False
        /// means the constructor switched credentials on only because it found a local endpoint, so
        /// the Url setter may switch them off again. True means Url changes must leave the value
        /// alone.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WsUserManagement() {
            // Assigning through this class's Url property runs the overriding setter below, which
            // compares the new address with the previous base.Url before storing it.
            this.Url = global::IXSANIX.Core.AccessData.Properties.Settings.Default.IXSANIX_Core_AccessData_WsUserManagementHost_WsUserManagement;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                // Setting through the overriding property marks the flag as explicit, so the next
                // line must run after it to mark this choice as automatic. With the two lines
                // swapped the flag would stay true, and the Url setter would never undo the
                // setting.
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // For a remote endpoint the current credentials setting is treated as deliberate,
                // so later Url changes never adjust it.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Hides the base Url so that changing the address can also undo default credentials that
        /// the constructor turned on for a local endpoint.
        /// </summary>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // Writes the base property directly so the flag stays false. Nothing in this
                    // setter turns credentials back on if the address later returns to a local
                    // one.
                    base.UseDefaultCredentials = false;
                }
                // The address is stored only after the check, because the check must read the old
                // value from base.Url first.
                base.Url = value;
            }
        }
        
        /// <summary>
        /// Hides the base property so that every assignment made through this class is recorded as
        /// a deliberate choice.
        /// </summary>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                // Nothing in this class sets the flag back to false, so from here on the Url
                // setter never adjusts credentials for this instance.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetUsersCompletedEventHandler GetUsersCompleted;
        
        /// <remarks/>
        public event GetRoleClassCompletedEventHandler GetRoleClassCompleted;
        
        /// <remarks/>
        public event UpdateRoleClassCompletedEventHandler UpdateRoleClassCompleted;
        
        /// <remarks/>
        public event GetRightClassCompletedEventHandler GetRightClassCompleted;
        
        /// <remarks/>
        public event GetRightDetailCompletedEventHandler GetRightDetailCompleted;
        
        /// <remarks/>
        public event GetRightOfRoleCompletedEventHandler GetRightOfRoleCompleted;
        
        /// <remarks/>
        public event UpdateRightOfRoleCompletedEventHandler UpdateRightOfRoleCompleted;
        
        /// <remarks/>
        public event GetRightOfRoleByCompletedEventHandler GetRightOfRoleByCompleted;
        
        /// <remarks/>
        public event InsertRightOfRoleByCompletedEventHandler InsertRightOfRoleByCompleted;
        
        /// <remarks/>
        public event DeleteRightOfRoleByCompletedEventHandler DeleteRightOfRoleByCompleted;
        
        /// <remarks/>
        public event GetRoleOfUserCompletedEventHandler GetRoleOfUserCompleted;
        
        /// <remarks/>
        public event GetSIGNATUREByUserIDCompletedEventHandler GetSIGNATUREByUserIDCompleted;
        
        /// <remarks/>
        public event GetUserNameCompletedEventHandler GetUserNameCompleted;
        
        /// <remarks/>
        public event GetUserIDCompletedEventHandler GetUserIDCompleted;
        
        /// <remarks/>
        public event UpdateSIGNATUREByUserIDCompletedEventHandler UpdateSIGNATUREByUserIDCompleted;
        
        /// <remarks/>
        public event GetExamRoleUserNameCompletedEventHandler GetExamRoleUserNameCompleted;
        
        /// <remarks/>
        public event GetDiagRoleUserNameCompletedEventHandler GetDiagRoleUserNameCompleted;
        
        /// <remarks/>
        public event GetUserDataByDeptAndRightCompletedEventHandler GetUserDataByDeptAndRightCompleted;
        
        /// <remarks/>
        public event IsUserRightValidCompletedEventHandler IsUserRightValidCompleted;
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUsers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetUsers() {
            // Invoke sends a blocking SOAP request whose action and wrapper element come from the
            // attribute above. The name passed must match this method's name so the library can
            // find that attribute, and the empty array means no parameters are sent.
            object[] results = this.Invoke("GetUsers", new object[0]);
            // The single return value is the first array element. A SOAP fault surfaces as an
            // exception from Invoke before this cast runs, and a value that is not a DataTable
            // would throw InvalidCastException.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetUsersAsync() {
            // Delegates with a null user state, so GetUsersCompleted handlers receive null in
            // UserState.
            this.GetUsersAsync(null);
        }
        
        /// <remarks/>
        public void GetUsersAsync(object userState) {
            // The delegate is created on the first asynchronous call and kept, so later calls
            // reuse one callback instead of allocating a new one.
            if ((this.GetUsersOperationCompleted == null)) {
                this.GetUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUsersOperationCompleted);
            }
            // InvokeAsync returns at once. When the request finishes, the base class calls the
            // callback with the completion data, posted through the synchronization context of the
            // thread that started the call.
            this.InvokeAsync("GetUsers", new object[0], this.GetUsersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the library's completion data into the event arguments of GetUsersCompleted.
        /// </summary>
        private void OnGetUsersOperationCompleted(object arg) {
            // With no subscriber the result, and any error it carries, is dropped silently, so a
            // handler must be attached before the call completes.
            if ((this.GetUsersCompleted != null)) {
                // The argument arrives typed as object; InvokeAsync passes its completion data as
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged, so a handler
                // should check Error and Cancelled before reading the result.
                this.GetUsersCompleted(this, new GetUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRoleClass", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRoleClass() {
            // Same blocking pattern as GetUsers: no parameters are sent and one table comes back.
            object[] results = this.Invoke("GetRoleClass", new object[0]);
            // A reference cast accepts null, so a nil element in the response yields null here
            // rather than an exception.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRoleClassAsync() {
            // The missing user state is passed on as null.
            this.GetRoleClassAsync(null);
        }
        
        /// <remarks/>
        public void GetRoleClassAsync(object userState) {
            if ((this.GetRoleClassOperationCompleted == null)) {
                this.GetRoleClassOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRoleClassOperationCompleted);
            }
            // The user state travels with the request and comes back unchanged in the completion
            // event, which lets a caller tell overlapping GetRoleClass calls apart.
            this.InvokeAsync("GetRoleClass", new object[0], this.GetRoleClassOperationCompleted, userState);
        }
        
        private void OnGetRoleClassOperationCompleted(object arg) {
            // The event is raised only when at least one handler is attached.
            if ((this.GetRoleClassCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array is handed to the event arguments as is; the table sits in its
                // first element, as in the blocking call.
                this.GetRoleClassCompleted(this, new GetRoleClassCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateRoleClass", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateRoleClass(System.Data.DataTable tableRoleClass) {
            // The table is the only parameter. What reaches the service is its serialized form,
            // built during this blocking call.
            object[] results = this.Invoke("UpdateRoleClass", new object[] {
                        tableRoleClass});
            // The return value is unboxed to int, so a missing or non-integer value throws instead
            // of producing 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateRoleClassAsync(System.Data.DataTable tableRoleClass) {
            // Forwards with a null user state.
            this.UpdateRoleClassAsync(tableRoleClass, null);
        }
        
        /// <remarks/>
        public void UpdateRoleClassAsync(System.Data.DataTable tableRoleClass, object userState) {
            if ((this.UpdateRoleClassOperationCompleted == null)) {
                this.UpdateRoleClassOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateRoleClassOperationCompleted);
            }
            // tableRoleClass takes the same position in the argument array as in the blocking
            // call, so both paths send the same request.
            this.InvokeAsync("UpdateRoleClass", new object[] {
                        tableRoleClass}, this.UpdateRoleClassOperationCompleted, userState);
        }
        
        private void OnUpdateRoleClassOperationCompleted(object arg) {
            if ((this.UpdateRoleClassCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers get the integer result through the event arguments, along with any
                // error raised by the request.
                this.UpdateRoleClassCompleted(this, new UpdateRoleClassCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRightClass", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRightClass() {
            // Another parameterless read, following the same pattern as GetUsers.
            object[] results = this.Invoke("GetRightClass", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRightClassAsync() {
            this.GetRightClassAsync(null);
        }
        
        /// <remarks/>
        public void GetRightClassAsync(object userState) {
            if ((this.GetRightClassOperationCompleted == null)) {
                this.GetRightClassOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRightClassOperationCompleted);
            }
            // Starts the request without waiting; completion runs
            // OnGetRightClassOperationCompleted through the shared callback field.
            this.InvokeAsync("GetRightClass", new object[0], this.GetRightClassOperationCompleted, userState);
        }
        
        private void OnGetRightClassOperationCompleted(object arg) {
            if ((this.GetRightClassCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only when a handler is attached; otherwise the completed table is
                // discarded.
                this.GetRightClassCompleted(this, new GetRightClassCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRightDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRightDetail() {
            // Parameterless read; the table comes back in the first result element.
            object[] results = this.Invoke("GetRightDetail", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRightDetailAsync() {
            this.GetRightDetailAsync(null);
        }
        
        /// <remarks/>
        public void GetRightDetailAsync(object userState) {
            if ((this.GetRightDetailOperationCompleted == null)) {
                this.GetRightDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRightDetailOperationCompleted);
            }
            // Reuses the callback created on the first GetRightDetailAsync call.
            this.InvokeAsync("GetRightDetail", new object[0], this.GetRightDetailOperationCompleted, userState);
        }
        
        private void OnGetRightDetailOperationCompleted(object arg) {
            if ((this.GetRightDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are carried along so a handler can tell a failed or
                // cancelled call from an empty result.
                this.GetRightDetailCompleted(this, new GetRightDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRightOfRole", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRightOfRole() {
            // Parameterless read of the full result; unlike GetRightOfRoleBy it sends no filter
            // values.
            object[] results = this.Invoke("GetRightOfRole", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRightOfRoleAsync() {
            this.GetRightOfRoleAsync(null);
        }
        
        /// <remarks/>
        public void GetRightOfRoleAsync(object userState) {
            if ((this.GetRightOfRoleOperationCompleted == null)) {
                this.GetRightOfRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRightOfRoleOperationCompleted);
            }
            // Queues the request and returns immediately; the result arrives only through
            // GetRightOfRoleCompleted.
            this.InvokeAsync("GetRightOfRole", new object[0], this.GetRightOfRoleOperationCompleted, userState);
        }
        
        private void OnGetRightOfRoleOperationCompleted(object arg) {
            if ((this.GetRightOfRoleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for GetRightOfRoleCompleted handlers.
                this.GetRightOfRoleCompleted(this, new GetRightOfRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateRightOfRole", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateRightOfRole(System.Data.DataTable tableRightOfRole) {
            // The table is sent as the single parameter of this operation.
            object[] results = this.Invoke("UpdateRightOfRole", new object[] {
                        tableRightOfRole});
            // Unboxed to int like UpdateRoleClass, so a missing value throws rather than reading
            // as 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateRightOfRoleAsync(System.Data.DataTable tableRightOfRole) {
            this.UpdateRightOfRoleAsync(tableRightOfRole, null);
        }
        
        /// <remarks/>
        public void UpdateRightOfRoleAsync(System.Data.DataTable tableRightOfRole, object userState) {
            if ((this.UpdateRightOfRoleOperationCompleted == null)) {
                this.UpdateRightOfRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateRightOfRoleOperationCompleted);
            }
            // The argument array mirrors the blocking call, so both paths send the same request
            // body.
            this.InvokeAsync("UpdateRightOfRole", new object[] {
                        tableRightOfRole}, this.UpdateRightOfRoleOperationCompleted, userState);
        }
        
        private void OnUpdateRightOfRoleOperationCompleted(object arg) {
            if ((this.UpdateRightOfRoleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers receive the integer result through the event arguments.
                this.UpdateRightOfRoleCompleted(this, new UpdateRightOfRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRightOfRoleBy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRightOfRoleBy(int classID, int rightID, string deptCode) {
            // Arguments are packed in declaration order, which must match this method's parameter
            // list for the serializer. GetRightOfRoleBy(3, 7, "D1") sends 3 as classID, 7 as
            // rightID and "D1" as deptCode.
            object[] results = this.Invoke("GetRightOfRoleBy", new object[] {
                        classID,
                        rightID,
                        deptCode});
            // A null table in the response passes the cast and is returned as null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRightOfRoleByAsync(int classID, int rightID, string deptCode) {
            // Forwards all three values plus a null user state.
            this.GetRightOfRoleByAsync(classID, rightID, deptCode, null);
        }
        
        /// <remarks/>
        public void GetRightOfRoleByAsync(int classID, int rightID, string deptCode, object userState) {
            if ((this.GetRightOfRoleByOperationCompleted == null)) {
                this.GetRightOfRoleByOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRightOfRoleByOperationCompleted);
            }
            // Same order as the blocking call; swapping classID and rightID here would still
            // compile, since both are int, but would send the values under the wrong element
            // names.
            this.InvokeAsync("GetRightOfRoleBy", new object[] {
                        classID,
                        rightID,
                        deptCode}, this.GetRightOfRoleByOperationCompleted, userState);
        }
        
        private void OnGetRightOfRoleByOperationCompleted(object arg) {
            if ((this.GetRightOfRoleByCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for GetRightOfRoleByCompleted handlers.
                this.GetRightOfRoleByCompleted(this, new GetRightOfRoleByCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertRightOfRoleBy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertRightOfRoleBy(int classID, int rightID, string deptCode) {
            // Takes the same three values as GetRightOfRoleBy, in the same order, and returns an
            // integer instead of a table.
            object[] results = this.Invoke("InsertRightOfRoleBy", new object[] {
                        classID,
                        rightID,
                        deptCode});
            // Unboxing to int throws if the response holds no integer.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertRightOfRoleByAsync(int classID, int rightID, string deptCode) {
            this.InsertRightOfRoleByAsync(classID, rightID, deptCode, null);
        }
        
        /// <remarks/>
        public void InsertRightOfRoleByAsync(int classID, int rightID, string deptCode, object userState) {
            if ((this.InsertRightOfRoleByOperationCompleted == null)) {
                this.InsertRightOfRoleByOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertRightOfRoleByOperationCompleted);
            }
            // Packs classID, rightID and deptCode in declaration order, like the blocking call.
            this.InvokeAsync("InsertRightOfRoleBy", new object[] {
                        classID,
                        rightID,
                        deptCode}, this.InsertRightOfRoleByOperationCompleted, userState);
        }
        
        private void OnInsertRightOfRoleByOperationCompleted(object arg) {
            if ((this.InsertRightOfRoleByCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers must check Error before reading the integer result.
                this.InsertRightOfRoleByCompleted(this, new InsertRightOfRoleByCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteRightOfRoleBy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteRightOfRoleBy(int classID, int rightID, string deptCode) {
            // Same argument shape as InsertRightOfRoleBy; only the operation name in the request
            // differs.
            object[] results = this.Invoke("DeleteRightOfRoleBy", new object[] {
                        classID,
                        rightID,
                        deptCode});
            // Integer result unboxed from the first element.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteRightOfRoleByAsync(int classID, int rightID, string deptCode) {
            this.DeleteRightOfRoleByAsync(classID, rightID, deptCode, null);
        }
        
        /// <remarks/>
        public void DeleteRightOfRoleByAsync(int classID, int rightID, string deptCode, object userState) {
            if ((this.DeleteRightOfRoleByOperationCompleted == null)) {
                this.DeleteRightOfRoleByOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRightOfRoleByOperationCompleted);
            }
            // Queued with the shared callback created on first use.
            this.InvokeAsync("DeleteRightOfRoleBy", new object[] {
                        classID,
                        rightID,
                        deptCode}, this.DeleteRightOfRoleByOperationCompleted, userState);
        }
        
        private void OnDeleteRightOfRoleByOperationCompleted(object arg) {
            if ((this.DeleteRightOfRoleByCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only when someone is subscribed to DeleteRightOfRoleByCompleted.
                this.DeleteRightOfRoleByCompleted(this, new DeleteRightOfRoleByCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRoleOfUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRoleOfUser() {
            // Parameterless read; no user is named in the request.
            object[] results = this.Invoke("GetRoleOfUser", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRoleOfUserAsync() {
            this.GetRoleOfUserAsync(null);
        }
        
        /// <remarks/>
        public void GetRoleOfUserAsync(object userState) {
            if ((this.GetRoleOfUserOperationCompleted == null)) {
                this.GetRoleOfUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRoleOfUserOperationCompleted);
            }
            // Starts the request and returns at once.
            this.InvokeAsync("GetRoleOfUser", new object[0], this.GetRoleOfUserOperationCompleted, userState);
        }
        
        private void OnGetRoleOfUserOperationCompleted(object arg) {
            if ((this.GetRoleOfUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for GetRoleOfUserCompleted handlers.
                this.GetRoleOfUserCompleted(this, new GetRoleOfUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSIGNATUREByUserID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetSIGNATUREByUserID(string userID) {
            // The response element is declared base64Binary by the return attribute above, so the
            // serializer decodes its text into the byte array.
            object[] results = this.Invoke("GetSIGNATUREByUserID", new object[] {
                        userID});
            // A reference cast, so an empty response element yields null rather than an exception.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSIGNATUREByUserIDAsync(string userID) {
            this.GetSIGNATUREByUserIDAsync(userID, null);
        }
        
        /// <remarks/>
        public void GetSIGNATUREByUserIDAsync(string userID, object userState) {
            if ((this.GetSIGNATUREByUserIDOperationCompleted == null)) {
                this.GetSIGNATUREByUserIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSIGNATUREByUserIDOperationCompleted);
            }
            // userID is the only argument, matching the blocking call.
            this.InvokeAsync("GetSIGNATUREByUserID", new object[] {
                        userID}, this.GetSIGNATUREByUserIDOperationCompleted, userState);
        }
        
        private void OnGetSIGNATUREByUserIDOperationCompleted(object arg) {
            if ((this.GetSIGNATUREByUserIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers get the decoded bytes through the event arguments.
                this.GetSIGNATUREByUserIDCompleted(this, new GetSIGNATUREByUserIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserName(string userID) {
            // Sends userID and expects a single string back.
            object[] results = this.Invoke("GetUserName", new object[] {
                        userID});
            // A nil string element in the response returns null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserNameAsync(string userID) {
            this.GetUserNameAsync(userID, null);
        }
        
        /// <remarks/>
        public void GetUserNameAsync(string userID, object userState) {
            if ((this.GetUserNameOperationCompleted == null)) {
                this.GetUserNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserNameOperationCompleted);
            }
            this.InvokeAsync("GetUserName", new object[] {
                        userID}, this.GetUserNameOperationCompleted, userState);
        }
        
        private void OnGetUserNameOperationCompleted(object arg) {
            if ((this.GetUserNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserNameCompleted(this, new GetUserNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserID(string userName) {
            // The reverse lookup of GetUserName: sends a name and expects a string back.
            object[] results = this.Invoke("GetUserID", new object[] {
                        userName});
            // Cast of the first element; null passes through unchanged.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserIDAsync(string userName) {
            this.GetUserIDAsync(userName, null);
        }
        
        /// <remarks/>
        public void GetUserIDAsync(string userName, object userState) {
            if ((this.GetUserIDOperationCompleted == null)) {
                this.GetUserIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserIDOperationCompleted);
            }
            // userName is the only argument.
            this.InvokeAsync("GetUserID", new object[] {
                        userName}, this.GetUserIDOperationCompleted, userState);
        }
        
        private void OnGetUserIDOperationCompleted(object arg) {
            if ((this.GetUserIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for GetUserIDCompleted handlers.
                this.GetUserIDCompleted(this, new GetUserIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateSIGNATUREByUserID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateSIGNATUREByUserID([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] IMAGE, string UserID) {
            // IMAGE goes first and UserID second, matching the parameter list; the attribute on
            // IMAGE makes the serializer send the bytes as base64 text.
            object[] results = this.Invoke("UpdateSIGNATUREByUserID", new object[] {
                        IMAGE,
                        UserID});
            // Integer result unboxed from the first element.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateSIGNATUREByUserIDAsync(byte[] IMAGE, string UserID) {
            this.UpdateSIGNATUREByUserIDAsync(IMAGE, UserID, null);
        }
        
        /// <remarks/>
        public void UpdateSIGNATUREByUserIDAsync(byte[] IMAGE, string UserID, object userState) {
            if ((this.UpdateSIGNATUREByUserIDOperationCompleted == null)) {
                this.UpdateSIGNATUREByUserIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSIGNATUREByUserIDOperationCompleted);
            }
            // Same order as the blocking call; the base64 encoding comes from the same parameter
            // metadata.
            this.InvokeAsync("UpdateSIGNATUREByUserID", new object[] {
                        IMAGE,
                        UserID}, this.UpdateSIGNATUREByUserIDOperationCompleted, userState);
        }
        
        private void OnUpdateSIGNATUREByUserIDOperationCompleted(object arg) {
            if ((this.UpdateSIGNATUREByUserIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only when a handler is attached; otherwise the result is lost.
                this.UpdateSIGNATUREByUserIDCompleted(this, new UpdateSIGNATUREByUserIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamRoleUserName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamRoleUserName(string deptCode, string username) {
            // Two strings are sent, deptCode first and username second.
            object[] results = this.Invoke("GetExamRoleUserName", new object[] {
                        deptCode,
                        username});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetExamRoleUserNameAsync(string deptCode, string username) {
            this.GetExamRoleUserNameAsync(deptCode, username, null);
        }
        
        /// <remarks/>
        public void GetExamRoleUserNameAsync(string deptCode, string username, object userState) {
            if ((this.GetExamRoleUserNameOperationCompleted == null)) {
                this.GetExamRoleUserNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamRoleUserNameOperationCompleted);
            }
            // Argument order matches the blocking call.
            this.InvokeAsync("GetExamRoleUserName", new object[] {
                        deptCode,
                        username}, this.GetExamRoleUserNameOperationCompleted, userState);
        }
        
        private void OnGetExamRoleUserNameOperationCompleted(object arg) {
            if ((this.GetExamRoleUserNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for GetExamRoleUserNameCompleted handlers.
                this.GetExamRoleUserNameCompleted(this, new GetExamRoleUserNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDiagRoleUserName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDiagRoleUserName(string deptCode, string username) {
            // Same argument shape as GetExamRoleUserName; only the operation name differs.
            object[] results = this.Invoke("GetDiagRoleUserName", new object[] {
                        deptCode,
                        username});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetDiagRoleUserNameAsync(string deptCode, string username) {
            this.GetDiagRoleUserNameAsync(deptCode, username, null);
        }
        
        /// <remarks/>
        public void GetDiagRoleUserNameAsync(string deptCode, string username, object userState) {
            if ((this.GetDiagRoleUserNameOperationCompleted == null)) {
                this.GetDiagRoleUserNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDiagRoleUserNameOperationCompleted);
            }
            // Queued with this operation's own callback field, so its completion never reaches the
            // GetExamRoleUserName event.
            this.InvokeAsync("GetDiagRoleUserName", new object[] {
                        deptCode,
                        username}, this.GetDiagRoleUserNameOperationCompleted, userState);
        }
        
        private void OnGetDiagRoleUserNameOperationCompleted(object arg) {
            if ((this.GetDiagRoleUserNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for GetDiagRoleUserNameCompleted handlers.
                this.GetDiagRoleUserNameCompleted(this, new GetDiagRoleUserNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserDataByDeptAndRight", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetUserDataByDeptAndRight(int rightDetail, string examDept) {
            // Sends an int followed by a string, in declaration order;
            // GetUserDataByDeptAndRight(5, "D1") sends 5 as rightDetail and "D1" as examDept.
            object[] results = this.Invoke("GetUserDataByDeptAndRight", new object[] {
                        rightDetail,
                        examDept});
            // A null table in the response is returned as null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserDataByDeptAndRightAsync(int rightDetail, string examDept) {
            this.GetUserDataByDeptAndRightAsync(rightDetail, examDept, null);
        }
        
        /// <remarks/>
        public void GetUserDataByDeptAndRightAsync(int rightDetail, string examDept, object userState) {
            if ((this.GetUserDataByDeptAndRightOperationCompleted == null)) {
                this.GetUserDataByDeptAndRightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserDataByDeptAndRightOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("GetUserDataByDeptAndRight", new object[] {
                        rightDetail,
                        examDept}, this.GetUserDataByDeptAndRightOperationCompleted, userState);
        }
        
        private void OnGetUserDataByDeptAndRightOperationCompleted(object arg) {
            if ((this.GetUserDataByDeptAndRightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers should check Error and Cancelled before using the table.
                this.GetUserDataByDeptAndRightCompleted(this, new GetUserDataByDeptAndRightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsUserRightValid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsUserRightValid(string userId, string deptCode) {
            // Sends userId then deptCode and expects a boolean.
            object[] results = this.Invoke("IsUserRightValid", new object[] {
                        userId,
                        deptCode});
            // Unboxed to bool, so a missing value throws rather than reading as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsUserRightValidAsync(string userId, string deptCode) {
            this.IsUserRightValidAsync(userId, deptCode, null);
        }
        
        /// <remarks/>
        public void IsUserRightValidAsync(string userId, string deptCode, object userState) {
            if ((this.IsUserRightValidOperationCompleted == null)) {
                this.IsUserRightValidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsUserRightValidOperationCompleted);
            }
            // Argument order matches the blocking call.
            this.InvokeAsync("IsUserRightValid", new object[] {
                        userId,
                        deptCode}, this.IsUserRightValidOperationCompleted, userState);
        }
        
        private void OnIsUserRightValidOperationCompleted(object arg) {
            if ((this.IsUserRightValidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for IsUserRightValidCompleted handlers.
                this.IsUserRightValidCompleted(this, new IsUserRightValidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            // Forwards to the base class, which cancels the pending asynchronous call started with
            // this same userState object.
            base.CancelAsync(userState);
        }
        
        /// <summary>
        /// Decides whether an address points at a service on this machine; the constructor and the
        /// Url setter use it to manage default credentials.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            // Null or empty addresses count as not local and return before the Uri constructor is
            // reached.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // An address that is not an absolute URI makes this constructor throw
            // UriFormatException, which then escapes the class constructor or the Url setter.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
