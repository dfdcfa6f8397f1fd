/*
 * Wraps remote SOAP operations on record status, consultation lists, patient and exam tables, and
 * row counts, giving each one a blocking call and a pair of event-based asynchronous calls. A
 * blocking call packs its arguments into an object array in declared order, passes it to the base
 * class Invoke with the operation name, and casts the first element of the reply. An asynchronous
 * call builds one SendOrPostCallback per operation on first use, keeps it in a field of this
 * class, and passes it to InvokeAsync with the same argument array and the caller's userState.
 * When the reply arrives, the matching On...Completed method rewraps the base class result in an
 * operation-specific event-args object. It then raises that operation's Completed event, if any
 * handler is subscribed.
 */
namespace IXSANIX.Core.AccessData.WsUcSearchHost {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class WsUcSearch : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Custom accessors keep handlers in the updateRecordStatusCompleted field.
        /// Delegate.Combine appends to the invocation list, so subscribing handler A and then B
        /// runs A before B.
        /// </summary>
        public event UpdateRecordStatusCompletedEventHandler UpdateRecordStatusCompleted {
            add {
                // Combine with a null field returns value itself, so the first subscriber needs no
                // special case. Subscribing the same handler twice adds it twice, and it then runs
                // twice.
                this.updateRecordStatusCompleted = ((UpdateRecordStatusCompletedEventHandler)(System.Delegate.Combine(this.updateRecordStatusCompleted, value)));
            }
            // Remove is the only way a handler leaves this list; each of these events keeps its
            // own list.
            remove {
                // Delegate.Remove drops the last occurrence of value. Removing a handler that was
                // never added leaves the list unchanged, and removing the only handler sets the
                // field back to null.
                this.updateRecordStatusCompleted = ((UpdateRecordStatusCompletedEventHandler)(System.Delegate.Remove(this.updateRecordStatusCompleted, value)));
            }
        }
        
        /// <summary>
        /// Same accessor pattern as UpdateRecordStatusCompleted, backed by the separate
        /// updateAppointRecordStatusCompleted field, so adding or removing here never touches the
        /// other event's handlers.
        /// </summary>
        public event UpdateAppointRecordStatusCompletedEventHandler UpdateAppointRecordStatusCompleted {
            add {
                // As above, the first Combine on a null field simply stores value.
                this.updateAppointRecordStatusCompleted = ((UpdateAppointRecordStatusCompletedEventHandler)(System.Delegate.Combine(this.updateAppointRecordStatusCompleted, value)));
            }
            remove {
                // Removing the last remaining handler leaves the field null again.
                this.updateAppointRecordStatusCompleted = ((UpdateAppointRecordStatusCompletedEventHandler)(System.Delegate.Remove(this.updateAppointRecordStatusCompleted, value)));
            }
        }
        
        /// <summary>
        /// Document/literal wrapped binding: the request is one element named CheckRecordStatus in
        /// the tempuri namespace, and its children are named after the parameters. Renaming status
        /// or appointId therefore changes the wire format the service must accept. The first string
        /// is sent as the SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckRecordStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckRecordStatus(string status, string appointId) {
            // Invoke looks this method up by name to get its serialization metadata, so the array
            // must list the arguments in signature order. It blocks until the reply arrives and
            // throws a SoapException if the service returns a fault.
            object[] results = this.Invoke("CheckRecordStatus", new object[] {
                        status,
                        appointId});
            // The wrapped response carries one return value, which lands in results[0]. A reply of
            // true gives results = { true }, and this method returns true.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so the completion event carries null
        /// in UserState.
        /// </summary>
        public void CheckRecordStatusAsync(string status, string appointId) {
            // Delegating keeps the callback setup and argument packing in one place, in the
            // three-argument overload.
            this.CheckRecordStatusAsync(status, appointId, null);
        }
        
        /// <summary>
        /// Starts the call and returns at once. The result is delivered only through the
        /// CheckRecordStatusCompleted event, and userState comes back unchanged in the event args
        /// so a caller can match replies to requests.
        /// </summary>
        public void CheckRecordStatusAsync(string status, string appointId, object userState) {
            // The callback delegate is created on first use and kept in the field, so every later
            // call for this operation reuses the same instance.
            if ((this.CheckRecordStatusOperationCompleted == null)) {
                this.CheckRecordStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckRecordStatusOperationCompleted);
            }
            // InvokeAsync uses the operation name to find the metadata of the blocking
            // CheckRecordStatus method, which is why this overload needs no SOAP attributes of its
            // own. The argument order must still match that method.
            this.InvokeAsync("CheckRecordStatus", new object[] {
                        status,
                        appointId}, this.CheckRecordStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback once the reply or error is in. The base class posts it
        /// through the synchronization context captured when the call began, so in a UI application
        /// handlers run on that context's thread.
        /// </summary>
        private void OnCheckRecordStatusOperationCompleted(object arg) {
            // With no subscriber, the result, including any error, is dropped here; nothing is
            // thrown back to whoever called CheckRecordStatusAsync.
            if ((this.CheckRecordStatusCompleted != null)) {
                // The object posted by InvokeAsync is an InvokeCompletedEventArgs; its Results
                // array has the same layout as in the blocking call.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are copied across unchanged, so a handler should
                // check Error and Cancelled before using the result.
                this.CheckRecordStatusCompleted(this, new CheckRecordStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as CheckRecordStatus, but the second argument is sent in an element named
        /// examId, and the bool reply again comes from results[0].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckExamRecordStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckExamRecordStatus(string status, string examId) {
            // Argument order status, examId must match the signature, since Invoke maps array
            // positions to parameter names.
            object[] results = this.Invoke("CheckExamRecordStatus", new object[] {
                        status,
                        examId});
            // A fault surfaces as an exception from Invoke before this cast is reached.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState; replies to overlapping calls then cannot be told apart by
        /// state.
        /// </summary>
        public void CheckExamRecordStatusAsync(string status, string examId) {
            this.CheckExamRecordStatusAsync(status, examId, null);
        }
        
        /// <summary>
        /// Returns immediately; the outcome arrives only through CheckExamRecordStatusCompleted.
        /// </summary>
        public void CheckExamRecordStatusAsync(string status, string examId, object userState) {
            // Each operation keeps its own callback field, so completions of different operations
            // never route to the wrong event.
            if ((this.CheckExamRecordStatusOperationCompleted == null)) {
                this.CheckExamRecordStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckExamRecordStatusOperationCompleted);
            }
            // Same two-element array as the blocking call, plus the cached callback and the
            // caller's state.
            this.InvokeAsync("CheckExamRecordStatus", new object[] {
                        status,
                        examId}, this.CheckExamRecordStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked through the posted callback when the exam status call finishes or fails.
        /// </summary>
        private void OnCheckExamRecordStatusOperationCompleted(object arg) {
            // A missing subscriber means the reply is discarded.
            if ((this.CheckExamRecordStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base class results in CheckExamRecordStatusCompletedEventArgs before
                // raising the event.
                this.CheckExamRecordStatusCompleted(this, new CheckExamRecordStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends eleven child elements in signature order. dtStart and dtEnd carry IsNullable=true,
        /// so a null date is sent as an element marked xsi:nil rather than being left out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetConsultationList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetConsultationList(string userId, int itemNumber, int pageNumber, string order, string key, string value, string[] examClassNames, bool flag, string status, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtEnd) {
            // No argument is checked here: zero or negative itemNumber and pageNumber, null
            // strings and an empty examClassNames array all go to the service as given, and any
            // filtering or paging happens there.
            object[] results = this.Invoke("GetConsultationList", new object[] {
                        userId,
                        itemNumber,
                        pageNumber,
                        order,
                        key,
                        value,
                        examClassNames,
                        flag,
                        status,
                        dtStart,
                        dtEnd});
            // The reply is deserialized into a DataTable. The cast fails with InvalidCastException
            // if results[0] is some other type, and a null reply returns null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// The async overloads omit the XmlElement attributes; nullable-date handling still comes
        /// from the blocking method's metadata, which InvokeAsync finds by name.
        /// </summary>
        public void GetConsultationListAsync(string userId, int itemNumber, int pageNumber, string order, string key, string value, string[] examClassNames, bool flag, string status, System.Nullable<System.DateTime> dtStart, System.Nullable<System.DateTime> dtEnd) {
            // Adds a null userState and delegates.
            this.GetConsultationListAsync(userId, itemNumber, pageNumber, order, key, value, examClassNames, flag, status, dtStart, dtEnd, null);
        }
        
        /// <summary>
        /// Returns at once; the table arrives through GetConsultationListCompleted.
        /// </summary>
        public void GetConsultationListAsync(string userId, int itemNumber, int pageNumber, string order, string key, string value, string[] examClassNames, bool flag, string status, System.Nullable<System.DateTime> dtStart, System.Nullable<System.DateTime> dtEnd, object userState) {
            // Created once and reused for every later GetConsultationList async call on this
            // instance.
            if ((this.GetConsultationListOperationCompleted == null)) {
                this.GetConsultationListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConsultationListOperationCompleted);
            }
            // The array must mirror the blocking overload's eleven arguments in order. Swapping
            // key and value here, for instance, would send each one under the other's element
            // name.
            this.InvokeAsync("GetConsultationList", new object[] {
                        userId,
                        itemNumber,
                        pageNumber,
                        order,
                        key,
                        value,
                        examClassNames,
                        flag,
                        status,
                        dtStart,
                        dtEnd}, this.GetConsultationListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Posted back when the list reply arrives or the call fails.
        /// </summary>
        private void OnGetConsultationListOperationCompleted(object arg) {
            // No subscriber means the table or error is discarded.
            if ((this.GetConsultationListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results, error, cancel flag and state in
                // GetConsultationListCompletedEventArgs.
                this.GetConsultationListCompleted(this, new GetConsultationListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same filters as GetConsultationList minus itemNumber, pageNumber and order, so
        /// the same filter values can be passed to both. The two date bounds are again sent as nil
        /// elements when null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetConsultationListCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetConsultationListCount(string userId, string key, string value, string[] examClassNames, bool flag, string status, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtEnd) {
            // Eight arguments, in the order of the signature above.
            object[] results = this.Invoke("GetConsultationListCount", new object[] {
                        userId,
                        key,
                        value,
                        examClassNames,
                        flag,
                        status,
                        dtStart,
                        dtEnd});
            // The int reply arrives boxed in results[0] and is unboxed here; the unboxing needs an
            // exact Int32, which is what the serializer produces for an int return type.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetConsultationListCountAsync(string userId, string key, string value, string[] examClassNames, bool flag, string status, System.Nullable<System.DateTime> dtStart, System.Nullable<System.DateTime> dtEnd) {
            this.GetConsultationListCountAsync(userId, key, value, examClassNames, flag, status, dtStart, dtEnd, null);
        }
        
        /// <summary>
        /// The count is delivered through GetConsultationListCountCompleted, not returned.
        /// </summary>
        public void GetConsultationListCountAsync(string userId, string key, string value, string[] examClassNames, bool flag, string status, System.Nullable<System.DateTime> dtStart, System.Nullable<System.DateTime> dtEnd, object userState) {
            // Cached on first use, like every other operation's callback.
            if ((this.GetConsultationListCountOperationCompleted == null)) {
                this.GetConsultationListCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConsultationListCountOperationCompleted);
            }
            // Same argument order as the blocking count call.
            this.InvokeAsync("GetConsultationListCount", new object[] {
                        userId,
                        key,
                        value,
                        examClassNames,
                        flag,
                        status,
                        dtStart,
                        dtEnd}, this.GetConsultationListCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the consultation count.
        /// </summary>
        private void OnGetConsultationListCountOperationCompleted(object arg) {
            // The count is dropped if nobody listens.
            if ((this.GetConsultationListCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results in GetConsultationListCountCompletedEventArgs.
                this.GetConsultationListCountCompleted(this, new GetConsultationListCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter order differs from the consultation operations: flag comes first and sex
        /// last. The date bounds are named reqDateTimeStart and reqDateTimeEnd, and those names are
        /// the element names on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RequestTableCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RequestTableCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, string sex) {
            // Two string arrays sit side by side here, so mixing up deptNames and examClassNames
            // would compile without error yet filter on the wrong field.
            object[] results = this.Invoke("RequestTableCount", new object[] {
                        flag,
                        key,
                        value,
                        deptNames,
                        examClassNames,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        sex});
            // Unboxes the single int reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void RequestTableCountAsync(bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, string sex) {
            this.RequestTableCountAsync(flag, key, value, deptNames, examClassNames, reqDateTimeStart, reqDateTimeEnd, sex, null);
        }
        
        /// <summary>
        /// Returns at once; the count arrives through RequestTableCountCompleted.
        /// </summary>
        public void RequestTableCountAsync(bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, string sex, object userState) {
            // The callback is cached per operation.
            if ((this.RequestTableCountOperationCompleted == null)) {
                this.RequestTableCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRequestTableCountOperationCompleted);
            }
            // Keep this order in step with the blocking RequestTableCount signature.
            this.InvokeAsync("RequestTableCount", new object[] {
                        flag,
                        key,
                        value,
                        deptNames,
                        examClassNames,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        sex}, this.RequestTableCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for RequestTableCount.
        /// </summary>
        private void OnRequestTableCountOperationCompleted(object arg) {
            // Discards the result when no handler is attached.
            if ((this.RequestTableCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results in RequestTableCountCompletedEventArgs.
                this.RequestTableCountCompleted(this, new RequestTableCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A single array parameter: the array is written as one deptNames element whose children
        /// hold the names, and the reply is a DataTable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AllPatient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable AllPatient(string[] deptNames) {
            // A one-element argument array; the string array is passed as a single argument, not
            // spread out.
            object[] results = this.Invoke("AllPatient", new object[] {
                        deptNames});
            // A null reply returns null; any other non-table type throws on the cast.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void AllPatientAsync(string[] deptNames) {
            this.AllPatientAsync(deptNames, null);
        }
        
        /// <summary>
        /// The table arrives through AllPatientCompleted.
        /// </summary>
        public void AllPatientAsync(string[] deptNames, object userState) {
            // Lazily creates and caches the AllPatient callback.
            if ((this.AllPatientOperationCompleted == null)) {
                this.AllPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllPatientOperationCompleted);
            }
            // The array is wrapped in an object[] of length one, as in the blocking call.
            this.InvokeAsync("AllPatient", new object[] {
                        deptNames}, this.AllPatientOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AllPatient.
        /// </summary>
        private void OnAllPatientOperationCompleted(object arg) {
            // Skipped when no handler is attached.
            if ((this.AllPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results in AllPatientCompletedEventArgs.
                this.AllPatientCompleted(this, new AllPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataTable rather than a bool. Whatever table the service sends, empty or not,
        /// reaches the caller unchanged, so any existence test is left to the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExamRecordExists", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable ExamRecordExists(string guid) {
            // guid is passed as a plain string; its format is not checked on this side.
            object[] results = this.Invoke("ExamRecordExists", new object[] {
                        guid});
            // A null reply returns null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void ExamRecordExistsAsync(string guid) {
            this.ExamRecordExistsAsync(guid, null);
        }
        
        /// <summary>
        /// The table arrives through ExamRecordExistsCompleted.
        /// </summary>
        public void ExamRecordExistsAsync(string guid, object userState) {
            // Callback cached after the first call.
            if ((this.ExamRecordExistsOperationCompleted == null)) {
                this.ExamRecordExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExamRecordExistsOperationCompleted);
            }
            // One-element argument array.
            this.InvokeAsync("ExamRecordExists", new object[] {
                        guid}, this.ExamRecordExistsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ExamRecordExists.
        /// </summary>
        private void OnExamRecordExistsOperationCompleted(object arg) {
            // Dropped if no handler is attached.
            if ((this.ExamRecordExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results in ExamRecordExistsCompletedEventArgs.
                this.ExamRecordExistsCompleted(this, new ExamRecordExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a DataTable as a parameter, so its schema and rows are written into the request.
        /// The serializer needs the table to have a TableName; an unnamed table makes serialization
        /// fail before anything is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MergeExamInfoAndPatientInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MergeExamInfoAndPatientInfo(string guid, System.Data.DataTable dtParam) {
            // guid comes first and dtParam second, matching the element order the service expects.
            object[] results = this.Invoke("MergeExamInfoAndPatientInfo", new object[] {
                        guid,
                        dtParam});
            // The int reply is returned without interpretation.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void MergeExamInfoAndPatientInfoAsync(string guid, System.Data.DataTable dtParam) {
            this.MergeExamInfoAndPatientInfoAsync(guid, dtParam, null);
        }
        
        /// <summary>
        /// The int arrives through MergeExamInfoAndPatientInfoCompleted.
        /// </summary>
        public void MergeExamInfoAndPatientInfoAsync(string guid, System.Data.DataTable dtParam, object userState) {
            // Callback cached after first use.
            if ((this.MergeExamInfoAndPatientInfoOperationCompleted == null)) {
                this.MergeExamInfoAndPatientInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMergeExamInfoAndPatientInfoOperationCompleted);
            }
            // The same table reference goes into the array; it is serialized when the request is
            // sent.
            this.InvokeAsync("MergeExamInfoAndPatientInfo", new object[] {
                        guid,
                        dtParam}, this.MergeExamInfoAndPatientInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the merge call.
        /// </summary>
        private void OnMergeExamInfoAndPatientInfoOperationCompleted(object arg) {
            // The result is dropped when no handler is attached.
            if ((this.MergeExamInfoAndPatientInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results in MergeExamInfoAndPatientInfoCompletedEventArgs.
                this.MergeExamInfoAndPatientInfoCompleted(this, new MergeExamInfoAndPatientInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation name, spelled Registed and ending in 2, appears in the SOAPAction and the
        /// request element, so it must match the service exactly. Null date bounds are sent as nil
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedExamTableCount2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetRegistedExamTableCount2(string[] deptNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd) {
            // Three arguments: departments, then start and end.
            object[] results = this.Invoke("GetRegistedExamTableCount2", new object[] {
                        deptNames,
                        reqDateTimeStart,
                        reqDateTimeEnd});
            // Unboxes the int count.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetRegistedExamTableCount2Async(string[] deptNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd) {
            this.GetRegistedExamTableCount2Async(deptNames, reqDateTimeStart, reqDateTimeEnd, null);
        }
        
        /// <summary>
        /// The count arrives through GetRegistedExamTableCount2Completed.
        /// </summary>
        public void GetRegistedExamTableCount2Async(string[] deptNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, object userState) {
            // Callback cached after first use.
            if ((this.GetRegistedExamTableCount2OperationCompleted == null)) {
                this.GetRegistedExamTableCount2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegistedExamTableCount2OperationCompleted);
            }
            // Same three-element order as the blocking call.
            this.InvokeAsync("GetRegistedExamTableCount2", new object[] {
                        deptNames,
                        reqDateTimeStart,
                        reqDateTimeEnd}, this.GetRegistedExamTableCount2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetRegistedExamTableCount2.
        /// </summary>
        private void OnGetRegistedExamTableCount2OperationCompleted(object arg) {
            // Result discarded when there is no handler.
            if ((this.GetRegistedExamTableCount2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results in GetRegistedExamTableCount2CompletedEventArgs.
                this.GetRegistedExamTableCount2Completed(this, new GetRegistedExamTableCount2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Its parameter list matches RequestTableCount2 exactly, so both accept the same
        /// arguments, and only the operation name decides which count the service computes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamedTableCount2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetExamedTableCount2(string[] deptNames, string[] doctorIDs, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd) {
            // deptNames comes before doctorIDs; both are string arrays, so the compiler cannot
            // catch a swap.
            object[] results = this.Invoke("GetExamedTableCount2", new object[] {
                        deptNames,
                        doctorIDs,
                        reqDateTimeStart,
                        reqDateTimeEnd});
            // Unboxes the int reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetExamedTableCount2Async(string[] deptNames, string[] doctorIDs, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd) {
            this.GetExamedTableCount2Async(deptNames, doctorIDs, reqDateTimeStart, reqDateTimeEnd, null);
        }
        
        /// <summary>
        /// The count arrives through GetExamedTableCount2Completed.
        /// </summary>
        public void GetExamedTableCount2Async(string[] deptNames, string[] doctorIDs, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, object userState) {
            // Callback cached after first use.
            if ((this.GetExamedTableCount2OperationCompleted == null)) {
                this.GetExamedTableCount2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamedTableCount2OperationCompleted);
            }
            // Keep in step with the blocking signature's order.
            this.InvokeAsync("GetExamedTableCount2", new object[] {
                        deptNames,
                        doctorIDs,
                        reqDateTimeStart,
                        reqDateTimeEnd}, this.GetExamedTableCount2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetExamedTableCount2.
        /// </summary>
        private void OnGetExamedTableCount2OperationCompleted(object arg) {
            // Dropped when nobody listens.
            if ((this.GetExamedTableCount2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results in GetExamedTableCount2CompletedEventArgs.
                this.GetExamedTableCount2Completed(this, new GetExamedTableCount2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike RequestTableCount, this version takes no flag, key, value, examClassNames or sex,
        /// and adds doctorIDs after deptNames.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RequestTableCount2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RequestTableCount2(string[] deptNames, string[] doctorIDs, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd) {
            // Four arguments in signature order.
            object[] results = this.Invoke("RequestTableCount2", new object[] {
                        deptNames,
                        doctorIDs,
                        reqDateTimeStart,
                        reqDateTimeEnd});
            // Unboxes the int reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void RequestTableCount2Async(string[] deptNames, string[] doctorIDs, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd) {
            this.RequestTableCount2Async(deptNames, doctorIDs, reqDateTimeStart, reqDateTimeEnd, null);
        }
        
        /// <summary>
        /// The count arrives through RequestTableCount2Completed.
        /// </summary>
        public void RequestTableCount2Async(string[] deptNames, string[] doctorIDs, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, object userState) {
            // Callback cached after first use.
            if ((this.RequestTableCount2OperationCompleted == null)) {
                this.RequestTableCount2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnRequestTableCount2OperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("RequestTableCount2", new object[] {
                        deptNames,
                        doctorIDs,
                        reqDateTimeStart,
                        reqDateTimeEnd}, this.RequestTableCount2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for RequestTableCount2.
        /// </summary>
        private void OnRequestTableCount2OperationCompleted(object arg) {
            // Skipped when there is no handler.
            if ((this.RequestTableCount2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results in RequestTableCount2CompletedEventArgs.
                this.RequestTableCount2Completed(this, new RequestTableCount2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike GetConsultationListCount, this one filters by a doctorIDs array, and its status
        /// argument is named strStatus and comes last, after the date bounds; that name is what
        /// goes on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetConsultationListCount2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetConsultationListCount2(string[] doctorIDs, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, string strStatus) {
            // Four arguments, with strStatus in the final position.
            object[] results = this.Invoke("GetConsultationListCount2", new object[] {
                        doctorIDs,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        strStatus});
            // Unboxes the int reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetConsultationListCount2Async(string[] doctorIDs, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, string strStatus) {
            this.GetConsultationListCount2Async(doctorIDs, reqDateTimeStart, reqDateTimeEnd, strStatus, null);
        }
        
        /// <summary>
        /// The count arrives through GetConsultationListCount2Completed.
        /// </summary>
        public void GetConsultationListCount2Async(string[] doctorIDs, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, string strStatus, object userState) {
            // Callback cached after first use.
            if ((this.GetConsultationListCount2OperationCompleted == null)) {
                this.GetConsultationListCount2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConsultationListCount2OperationCompleted);
            }
            // Same order as the blocking call, strStatus last.
            this.InvokeAsync("GetConsultationListCount2", new object[] {
                        doctorIDs,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        strStatus}, this.GetConsultationListCount2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetConsultationListCount2.
        /// </summary>
        private void OnGetConsultationListCount2OperationCompleted(object arg) {
            // Result dropped when there is no handler.
            if ((this.GetConsultationListCount2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results in GetConsultationListCount2CompletedEventArgs.
                this.GetConsultationListCount2Completed(this, new GetConsultationListCount2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as GetRegistedExamTableCount2, but filtered by doctorIDs instead of
        /// deptNames, with null date bounds again sent as nil elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCompleteExamTableCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetCompleteExamTableCount(string[] doctorIDs, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd) {
            // Three arguments: doctor IDs, start, end.
            object[] results = this.Invoke("GetCompleteExamTableCount", new object[] {
                        doctorIDs,
                        reqDateTimeStart,
                        reqDateTimeEnd});
            // Unboxes the int count.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetCompleteExamTableCountAsync(string[] doctorIDs, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd) {
            this.GetCompleteExamTableCountAsync(doctorIDs, reqDateTimeStart, reqDateTimeEnd, null);
        }
        
        /// <summary>
        /// The count arrives through GetCompleteExamTableCountCompleted.
        /// </summary>
        public void GetCompleteExamTableCountAsync(string[] doctorIDs, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, object userState) {
            // Callback cached after first use.
            if ((this.GetCompleteExamTableCountOperationCompleted == null)) {
                this.GetCompleteExamTableCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompleteExamTableCountOperationCompleted);
            }
            // Order matches the blocking GetCompleteExamTableCount.
            this.InvokeAsync("GetCompleteExamTableCount", new object[] {
                        doctorIDs,
                        reqDateTimeStart,
                        reqDateTimeEnd}, this.GetCompleteExamTableCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetCompleteExamTableCount.
        /// </summary>
        private void OnGetCompleteExamTableCountOperationCompleted(object arg) {
            // The count is discarded when no handler is attached.
            if ((this.GetCompleteExamTableCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results in GetCompleteExamTableCountCompletedEventArgs and raises the
                // event.
                this.GetCompleteExamTableCountCompleted(this, new GetCompleteExamTableCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
