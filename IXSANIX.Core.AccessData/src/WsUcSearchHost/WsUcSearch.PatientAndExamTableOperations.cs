#pragma warning disable 1591

namespace IXSANIX.Core.AccessData.WsUcSearchHost {
    
    
    public partial class WsUcSearch : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRequestTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRequestTable(int itemNumber, int pageNumber, bool flag, string key, string value, string[] deptNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, string sex, string order) {
            // Invoke serializes this array into a document-literal SOAP request for
            // GetRequestTable and blocks until the reply arrives. A SOAP fault reaches the caller
            // as SoapException and a transport failure as WebException. The array must hold the 11
            // arguments in declaration order, itemNumber at index 0 through order at index 10,
            // because the base class pairs entries with parameters by position. A null
            // reqDateTimeStart or reqDateTimeEnd is written as an element marked nil, per its
            // IsNullable setting, rather than left out.
            object[] results = this.Invoke("GetRequestTable", new object[] {
                        itemNumber,
                        pageNumber,
                        flag,
                        key,
                        value,
                        deptNames,
                        examClassNames,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        sex,
                        order});
            // Wrapped responses put the operation's return value at index 0. The cast throws
            // InvalidCastException if that slot holds anything but a DataTable, and yields null if
            // the slot is null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRequestTableAsync(int itemNumber, int pageNumber, bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, string sex, string order) {
            // Forwards every argument unchanged and adds a null userState, so a call made this way
            // carries no token that would let the completed handler tell it apart from another.
            this.GetRequestTableAsync(itemNumber, pageNumber, flag, key, value, deptNames, examClassNames, reqDateTimeStart, reqDateTimeEnd, sex, order, null);
        }
        
        /// <remarks/>
        public void GetRequestTableAsync(int itemNumber, int pageNumber, bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, string sex, string order, object userState) {
            // The callback is built on the first asynchronous call and kept in
            // GetRequestTableOperationCompleted, so later calls reuse that same delegate instead
            // of allocating a new one.
            if ((this.GetRequestTableOperationCompleted == null)) {
                this.GetRequestTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequestTableOperationCompleted);
            }
            // InvokeAsync returns at once and runs the request in the background. When the request
            // ends, OnGetRequestTableOperationCompleted is posted through the synchronization
            // context current at this call, so a call started on a UI thread completes on that
            // thread. The name string must match the synchronous method, because the base class
            // serializes this array using that method's SOAP attributes. A non-null userState must
            // differ from that of every call still pending on this proxy; otherwise the base class
            // throws ArgumentException.
            this.InvokeAsync("GetRequestTable", new object[] {
                        itemNumber,
                        pageNumber,
                        flag,
                        key,
                        value,
                        deptNames,
                        examClassNames,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        sex,
                        order}, this.GetRequestTableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished GetRequestTable call, whether it succeeded, failed or was
        /// cancelled. arg is the InvokeCompletedEventArgs the base class built for that call.
        /// </summary>
        private void OnGetRequestTableOperationCompleted(object arg) {
            // When getRequestTableCompleted is null the finished result is dropped, and nothing else reports the
            // outcome.
            if ((this.getRequestTableCompleted != null)) {
                // On a failed call, Error holds the exception the synchronous GetRequestTable
                // would have thrown; it is carried along here, not raised.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The same four values are handed on, so a handler can compare UserState with the
                // token it passed in to match this result to its request.
                this.getRequestTableCompleted(this, new GetRequestTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamedTableByMore", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamedTableByMore(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeEnd, string sex, string Diagnose) {
            // Eight values go out in declaration order, itemNumber at index 0 through Diagnose at
            // index 7. Moving an entry would send a value under another parameter's element name,
            // or fail serialization if the types differ. Null examDateTimeStart or examDateTimeEnd
            // travel as nil elements.
            object[] results = this.Invoke("GetExamedTableByMore", new object[] {
                        itemNumber,
                        pageNumber,
                        deptNames,
                        examClassNames,
                        examDateTimeStart,
                        examDateTimeEnd,
                        sex,
                        Diagnose});
            // Index 0 is the only result slot for this operation; a value there that is not a
            // DataTable fails the cast with InvalidCastException.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetExamedTableByMoreAsync(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd, string sex, string Diagnose) {
            // Passes null as userState, which the base class leaves out of its duplicate-token
            // check, so several such calls may be pending at once.
            this.GetExamedTableByMoreAsync(itemNumber, pageNumber, deptNames, examClassNames, examDateTimeStart, examDateTimeEnd, sex, Diagnose, null);
        }
        
        /// <remarks/>
        public void GetExamedTableByMoreAsync(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd, string sex, string Diagnose, object userState) {
            // GetExamedTableByMoreOperationCompleted is this operation's own cached callback; each
            // operation here keeps a separate field, so creating one does not affect the others.
            if ((this.GetExamedTableByMoreOperationCompleted == null)) {
                this.GetExamedTableByMoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamedTableByMoreOperationCompleted);
            }
            // Same values in the same order as the synchronous call. The base class serializes
            // them using GetExamedTableByMore's attributes, so the nil handling of the two date
            // parameters also applies here, although this overload declares no attributes.
            this.InvokeAsync("GetExamedTableByMore", new object[] {
                        itemNumber,
                        pageNumber,
                        deptNames,
                        examClassNames,
                        examDateTimeStart,
                        examDateTimeEnd,
                        sex,
                        Diagnose}, this.GetExamedTableByMoreOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class when a GetExamedTableByMore call started by the method above
        /// finishes, fails or is cancelled.
        /// </summary>
        private void OnGetExamedTableByMoreOperationCompleted(object arg) {
            // Without getExamedTableByMoreCompleted the reply is received and then discarded.
            if ((this.getExamedTableByMoreCompleted != null)) {
                // The base class's Results, Error, Cancelled and UserState are passed on without
                // being inspected or converted.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getExamedTableByMoreCompleted(this, new GetExamedTableByMoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamedTableByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamedTableByExamID(string examID) {
            // The one-element array maps examID onto the operation's single parameter. Like every
            // synchronous call here, this blocks the calling thread for the whole round trip,
            // until the reply arrives or the proxy's Timeout expires.
            object[] results = this.Invoke("GetExamedTableByExamID", new object[] {
                        examID});
            // Each call returns a DataTable newly deserialized from the reply. The caller owns it,
            // and editing it changes nothing on the server.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetExamedTableByExamIDAsync(string examID) {
            // Supplies a null userState to the overload below.
            this.GetExamedTableByExamIDAsync(examID, null);
        }
        
        /// <remarks/>
        public void GetExamedTableByExamIDAsync(string examID, object userState) {
            // Built once, then reused by every later GetExamedTableByExamIDAsync call on this
            // proxy instance.
            if ((this.GetExamedTableByExamIDOperationCompleted == null)) {
                this.GetExamedTableByExamIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamedTableByExamIDOperationCompleted);
            }
            // userState is handed to InvokeAsync as given and comes back unchanged in the
            // completed arguments. A caller with two lookups pending, for example for two
            // different exam IDs, can use it to tell the replies apart.
            this.InvokeAsync("GetExamedTableByExamID", new object[] {
                        examID}, this.GetExamedTableByExamIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetExamedTableByExamIDAsync. A call started with a given userState
        /// object arrives here with invokeArgs.UserState set to that same object.
        /// </summary>
        private void OnGetExamedTableByExamIDOperationCompleted(object arg) {
            // If getExamedTableByExamIDCompleted is null, neither the result nor any Error is reported anywhere.
            if ((this.getExamedTableByExamIDCompleted != null)) {
                // Casting arg exposes the base class's completion fields; a fault that the
                // synchronous method would throw arrives here as a value in Error.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A handler must check Error and Cancelled before relying on Results, because both
                // are forwarded unchanged.
                this.getExamedTableByExamIDCompleted(this, new GetExamedTableByExamIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientInfoAndExamTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPatientInfoAndExamTable() {
            // An empty array is passed even though there are no arguments, since Invoke serializes
            // the array against the operation's parameter list, which here is empty. The request
            // body is then just the empty wrapper element.
            object[] results = this.Invoke("GetPatientInfoAndExamTable", new object[0]);
            // Casts the single returned value; null stays null, and any other non-DataTable type
            // throws InvalidCastException.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientInfoAndExamTableAsync() {
            // Forwards a null userState.
            this.GetPatientInfoAndExamTableAsync(null);
        }
        
        /// <remarks/>
        public void GetPatientInfoAndExamTableAsync(object userState) {
            // Cached after the first call, like the other operations' callbacks.
            if ((this.GetPatientInfoAndExamTableOperationCompleted == null)) {
                this.GetPatientInfoAndExamTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientInfoAndExamTableOperationCompleted);
            }
            // Every request of this operation has the same empty body, so only userState can tell
            // two pending calls apart.
            this.InvokeAsync("GetPatientInfoAndExamTable", new object[0], this.GetPatientInfoAndExamTableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion of GetPatientInfoAndExamTableAsync on the context captured when
        /// the call was started.
        /// </summary>
        private void OnGetPatientInfoAndExamTableOperationCompleted(object arg) {
            // Both results and failures reach the caller only through getPatientInfoAndExamTableCompleted.
            if ((this.getPatientInfoAndExamTableCompleted != null)) {
                // The cast is to the base class's InvokeCompletedEventArgs, the type InvokeAsync
                // passes to this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPatientInfoAndExamTableCompleted(this, new GetPatientInfoAndExamTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRetrieveTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRetrieveTable(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regiDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regiDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> diagDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> diagDateTimeEnd) {
            // GetRetrieveTable takes 30 positional values: itemNumber and pageNumber at 0 and 1,
            // the three name arrays at 2 to 4, the 17 strings from appointID to diagResult at 5 to
            // 21, and the four start/end date pairs at 22 to 29. Adding or moving a parameter
            // means changing the signature, this array and the asynchronous copy the same way,
            // since values are matched to elements by index. startAge and endAge are strings, so
            // whatever text the caller holds is sent as is.
            object[] results = this.Invoke("GetRetrieveTable", new object[] {
                        itemNumber,
                        pageNumber,
                        deviceNames,
                        examClassNames,
                        examStatusNames,
                        appointID,
                        examID,
                        patientID,
                        visitID,
                        patientName,
                        sexName,
                        ageUnit,
                        patientSource,
                        examDept,
                        reqDeptName,
                        reqPhysician,
                        technician,
                        reporter,
                        startAge,
                        endAge,
                        severity,
                        diagResult,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        examDateTimeStart,
                        examDateTimeEnd,
                        regiDateTimeStart,
                        regiDateTimeEnd,
                        diagDateTimeStart,
                        diagDateTimeEnd});
            // The reply's first value is returned as a DataTable; a value of another type throws
            // InvalidCastException.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRetrieveTableAsync(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd, System.Nullable<System.DateTime> regiDateTimeStart, System.Nullable<System.DateTime> regiDateTimeEnd, System.Nullable<System.DateTime> diagDateTimeStart, System.Nullable<System.DateTime> diagDateTimeEnd) {
            // Adds null as the 31st argument, the userState, after the 30 query values.
            this.GetRetrieveTableAsync(itemNumber, pageNumber, deviceNames, examClassNames, examStatusNames, appointID, examID, patientID, visitID, patientName, sexName, ageUnit, patientSource, examDept, reqDeptName, reqPhysician, technician, reporter, startAge, endAge, severity, diagResult, reqDateTimeStart, reqDateTimeEnd, examDateTimeStart, examDateTimeEnd, regiDateTimeStart, regiDateTimeEnd, diagDateTimeStart, diagDateTimeEnd, null);
        }
        
        /// <remarks/>
        public void GetRetrieveTableAsync(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd, System.Nullable<System.DateTime> regiDateTimeStart, System.Nullable<System.DateTime> regiDateTimeEnd, System.Nullable<System.DateTime> diagDateTimeStart, System.Nullable<System.DateTime> diagDateTimeEnd, object userState) {
            // Built once and kept in GetRetrieveTableOperationCompleted for later asynchronous
            // GetRetrieveTable calls.
            if ((this.GetRetrieveTableOperationCompleted == null)) {
                this.GetRetrieveTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRetrieveTableOperationCompleted);
            }
            // This array repeats the one in GetRetrieveTable entry for entry. The two must stay in
            // the same order, because both are serialized against the synchronous method's
            // parameter list.
            this.InvokeAsync("GetRetrieveTable", new object[] {
                        itemNumber,
                        pageNumber,
                        deviceNames,
                        examClassNames,
                        examStatusNames,
                        appointID,
                        examID,
                        patientID,
                        visitID,
                        patientName,
                        sexName,
                        ageUnit,
                        patientSource,
                        examDept,
                        reqDeptName,
                        reqPhysician,
                        technician,
                        reporter,
                        startAge,
                        endAge,
                        severity,
                        diagResult,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        examDateTimeStart,
                        examDateTimeEnd,
                        regiDateTimeStart,
                        regiDateTimeEnd,
                        diagDateTimeStart,
                        diagDateTimeEnd}, this.GetRetrieveTableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the background GetRetrieveTable request ends, with arg describing that
        /// request's outcome.
        /// </summary>
        private void OnGetRetrieveTableOperationCompleted(object arg) {
            // When getRetrieveTableCompleted is null the table is received and then thrown away.
            if ((this.getRetrieveTableCompleted != null)) {
                // The downcast gives access to the table, any error, the cancellation flag and the
                // caller's userState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getRetrieveTableCompleted(this, new GetRetrieveTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamDataByPatientId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamDataByPatientId(string patientId, string examId) {
            // patientId goes at index 0 and examId at index 1. Swapping the two arguments at a
            // call site still compiles, since both are strings, but the query is sent with the
            // values reversed.
            object[] results = this.Invoke("GetExamDataByPatientId", new object[] {
                        patientId,
                        examId});
            // The first reply value is cast to DataTable; a non-DataTable value throws, and null
            // is returned as null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetExamDataByPatientIdAsync(string patientId, string examId) {
            // Uses null as userState.
            this.GetExamDataByPatientIdAsync(patientId, examId, null);
        }
        
        /// <remarks/>
        public void GetExamDataByPatientIdAsync(string patientId, string examId, object userState) {
            // Cached on first use in GetExamDataByPatientIdOperationCompleted.
            if ((this.GetExamDataByPatientIdOperationCompleted == null)) {
                this.GetExamDataByPatientIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamDataByPatientIdOperationCompleted);
            }
            // Sends the same two values in the same order as the synchronous call; the result
            // arrives later through OnGetExamDataByPatientIdOperationCompleted.
            this.InvokeAsync("GetExamDataByPatientId", new object[] {
                        patientId,
                        examId}, this.GetExamDataByPatientIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for the asynchronous GetExamDataByPatientId call; arg is the base
        /// class's completion data.
        /// </summary>
        private void OnGetExamDataByPatientIdOperationCompleted(object arg) {
            // getExamDataByPatientIdCompleted decides whether the outcome is delivered.
            if ((this.getExamDataByPatientIdCompleted != null)) {
                // On cancellation, Cancelled is true and no usable result accompanies it; the flag
                // is forwarded unchanged.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getExamDataByPatientIdCompleted(this, new GetExamDataByPatientIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPatientInfo(int itemNumber, int pageNumber, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Data.DataTable dtSearch, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, string selectDoctor, string[] reqDept) {
            // Thirteen values go out, itemNumber at index 0 through reqDept at index 12. dtSearch
            // is written through DataTable's own XML serialization, which requires a non-empty
            // TableName; a table without one makes the request fail to serialize with
            // InvalidOperationException.
            object[] results = this.Invoke("GetPatientInfo", new object[] {
                        itemNumber,
                        pageNumber,
                        order,
                        flag,
                        key,
                        value,
                        deptNames,
                        examClassNames,
                        dtSearch,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        selectDoctor,
                        reqDept});
            // Returns the deserialized DataTable from index 0; a value of another type throws
            // InvalidCastException.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientInfoAsync(int itemNumber, int pageNumber, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Data.DataTable dtSearch, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, string selectDoctor, string[] reqDept) {
            // Forwards all 13 arguments and a null userState.
            this.GetPatientInfoAsync(itemNumber, pageNumber, order, flag, key, value, deptNames, examClassNames, dtSearch, reqDateTimeStart, reqDateTimeEnd, selectDoctor, reqDept, null);
        }
        
        /// <remarks/>
        public void GetPatientInfoAsync(int itemNumber, int pageNumber, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Data.DataTable dtSearch, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, string selectDoctor, string[] reqDept, object userState) {
            // Cached after the first asynchronous GetPatientInfo call.
            if ((this.GetPatientInfoOperationCompleted == null)) {
                this.GetPatientInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientInfoOperationCompleted);
            }
            // The array holds a reference to dtSearch and the array arguments, not copies, and the
            // request body is written after InvokeAsync returns. Changing them before the call
            // completes can therefore change what is sent.
            this.InvokeAsync("GetPatientInfo", new object[] {
                        itemNumber,
                        pageNumber,
                        order,
                        flag,
                        key,
                        value,
                        deptNames,
                        examClassNames,
                        dtSearch,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        selectDoctor,
                        reqDept}, this.GetPatientInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called when an asynchronous GetPatientInfo request completes, fails or is cancelled.
        /// </summary>
        private void OnGetPatientInfoOperationCompleted(object arg) {
            // Results and errors for GetPatientInfo reach the caller only through getPatientInfoCompleted.
            if ((this.getPatientInfoCompleted != null)) {
                // The cast is to the completion type the base class passes to every callback
                // registered through InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPatientInfoCompleted(this, new GetPatientInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientInfoExamCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetPatientInfoExamCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Data.DataTable dtSearch, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, string selectDoctor, string[] reqDept) {
            // Ten values, flag at index 0 through reqDept at index 9. They are GetPatientInfo's
            // arguments in the same order, without itemNumber, pageNumber and order.
            object[] results = this.Invoke("GetPatientInfoExamCount", new object[] {
                        flag,
                        key,
                        value,
                        deptNames,
                        examClassNames,
                        dtSearch,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        selectDoctor,
                        reqDept});
            // The unboxing cast needs results[0] to be a boxed int; a null or any other type in
            // that slot throws instead of giving zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientInfoExamCountAsync(bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Data.DataTable dtSearch, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, string selectDoctor, string[] reqDept) {
            // Forwards the ten filter arguments with a null userState.
            this.GetPatientInfoExamCountAsync(flag, key, value, deptNames, examClassNames, dtSearch, reqDateTimeStart, reqDateTimeEnd, selectDoctor, reqDept, null);
        }
        
        /// <remarks/>
        public void GetPatientInfoExamCountAsync(bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Data.DataTable dtSearch, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, string selectDoctor, string[] reqDept, object userState) {
            // Stored in GetPatientInfoExamCountOperationCompleted on the first call and reused
            // afterwards.
            if ((this.GetPatientInfoExamCountOperationCompleted == null)) {
                this.GetPatientInfoExamCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientInfoExamCountOperationCompleted);
            }
            // Same ten values in the same order as the synchronous GetPatientInfoExamCount;
            // dtSearch is again passed by reference, not copied.
            this.InvokeAsync("GetPatientInfoExamCount", new object[] {
                        flag,
                        key,
                        value,
                        deptNames,
                        examClassNames,
                        dtSearch,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        selectDoctor,
                        reqDept}, this.GetPatientInfoExamCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous count request finishes; the count itself stays inside
        /// invokeArgs.Results until it is handed on.
        /// </summary>
        private void OnGetPatientInfoExamCountOperationCompleted(object arg) {
            // If getPatientInfoExamCountCompleted is null, the count is lost.
            if ((this.getPatientInfoExamCountCompleted != null)) {
                // Error is set when the request failed, in which case no count is available in
                // Results.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPatientInfoExamCountCompleted(this, new GetPatientInfoExamCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PatientInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PatientInfo(int itemNumber, int pageNumber, string sex, string order, bool flag, string value, string key, string isdemo) {
            // The array follows the declared order, in which value comes before key, so index 5 is
            // value and index 6 is key. GetRequestTable and GetPatientInfo put key before value,
            // so each call site must follow its own method's order.
            object[] results = this.Invoke("PatientInfo", new object[] {
                        itemNumber,
                        pageNumber,
                        sex,
                        order,
                        flag,
                        value,
                        key,
                        isdemo});
            // Returns the first reply value cast to DataTable, or null if that value is null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void PatientInfoAsync(int itemNumber, int pageNumber, string sex, string order, bool flag, string value, string key, string isdemo) {
            // Forwards the eight arguments and a null userState.
            this.PatientInfoAsync(itemNumber, pageNumber, sex, order, flag, value, key, isdemo, null);
        }
        
        /// <remarks/>
        public void PatientInfoAsync(int itemNumber, int pageNumber, string sex, string order, bool flag, string value, string key, string isdemo, object userState) {
            // Created on the first asynchronous PatientInfo call and reused afterwards.
            if ((this.PatientInfoOperationCompleted == null)) {
                this.PatientInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientInfoOperationCompleted);
            }
            // The same value-before-key order as the synchronous method is kept here, since both
            // are serialized against that method's parameters.
            this.InvokeAsync("PatientInfo", new object[] {
                        itemNumber,
                        pageNumber,
                        sex,
                        order,
                        flag,
                        value,
                        key,
                        isdemo}, this.PatientInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for PatientInfoAsync, run on the context that was current when the
        /// call was started.
        /// </summary>
        private void OnPatientInfoOperationCompleted(object arg) {
            // patientInfoCompleted gates delivery of the PatientInfo outcome.
            if ((this.patientInfoCompleted != null)) {
                // The cast exposes the base class's completion fields for this call.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.patientInfoCompleted(this, new PatientInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PatientInfoAdvancedSearch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PatientInfoAdvancedSearch(int itemNumber, int pageNumber, string sex, string order, string name, string patientId) {
            // Six values: itemNumber, pageNumber, sex, order, name and patientId at indexes 0 to
            // 5.
            object[] results = this.Invoke("PatientInfoAdvancedSearch", new object[] {
                        itemNumber,
                        pageNumber,
                        sex,
                        order,
                        name,
                        patientId});
            // Casts the reply's first value to DataTable; a value of another type throws
            // InvalidCastException.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void PatientInfoAdvancedSearchAsync(int itemNumber, int pageNumber, string sex, string order, string name, string patientId) {
            // Supplies a null userState.
            this.PatientInfoAdvancedSearchAsync(itemNumber, pageNumber, sex, order, name, patientId, null);
        }
        
        /// <remarks/>
        public void PatientInfoAdvancedSearchAsync(int itemNumber, int pageNumber, string sex, string order, string name, string patientId, object userState) {
            // Stored in PatientInfoAdvancedSearchOperationCompleted after the first call.
            if ((this.PatientInfoAdvancedSearchOperationCompleted == null)) {
                this.PatientInfoAdvancedSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientInfoAdvancedSearchOperationCompleted);
            }
            // Sends the same six values in the same order as the synchronous call; the outcome
            // comes back through OnPatientInfoAdvancedSearchOperationCompleted.
            this.InvokeAsync("PatientInfoAdvancedSearch", new object[] {
                        itemNumber,
                        pageNumber,
                        sex,
                        order,
                        name,
                        patientId}, this.PatientInfoAdvancedSearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class when the asynchronous advanced search ends.
        /// </summary>
        private void OnPatientInfoAdvancedSearchOperationCompleted(object arg) {
            // Without patientInfoAdvancedSearchCompleted the reply is dropped.
            if ((this.patientInfoAdvancedSearchCompleted != null)) {
                // Passes the base class's completion data on unchanged.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.patientInfoAdvancedSearchCompleted(this, new PatientInfoAdvancedSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientInfoCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetPatientInfoCount(string sex, string order, bool flag, string value, string key) {
            // Five values: sex, order, flag, value and key, in the same relative order as in
            // PatientInfo, without itemNumber, pageNumber and isdemo. As in PatientInfo, value
            // precedes key.
            object[] results = this.Invoke("GetPatientInfoCount", new object[] {
                        sex,
                        order,
                        flag,
                        value,
                        key});
            // Unboxes the first reply value; anything other than a boxed int, including null,
            // throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientInfoCountAsync(string sex, string order, bool flag, string value, string key) {
            // Forwards the five arguments and a null userState.
            this.GetPatientInfoCountAsync(sex, order, flag, value, key, null);
        }
        
        /// <remarks/>
        public void GetPatientInfoCountAsync(string sex, string order, bool flag, string value, string key, object userState) {
            // Created once and kept in GetPatientInfoCountOperationCompleted.
            if ((this.GetPatientInfoCountOperationCompleted == null)) {
                this.GetPatientInfoCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientInfoCountOperationCompleted);
            }
            // Same five values in the same order as the synchronous GetPatientInfoCount.
            this.InvokeAsync("GetPatientInfoCount", new object[] {
                        sex,
                        order,
                        flag,
                        value,
                        key}, this.GetPatientInfoCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for GetPatientInfoCountAsync; arg carries the count, any error and
        /// the caller's userState.
        /// </summary>
        private void OnGetPatientInfoCountOperationCompleted(object arg) {
            // getPatientInfoCountCompleted decides whether the count reaches the caller.
            if ((this.getPatientInfoCountCompleted != null)) {
                // Cancelled and Error are forwarded as received, so a handler must check both
                // before it reads the count.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPatientInfoCountCompleted(this, new GetPatientInfoCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
