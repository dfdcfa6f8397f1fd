namespace IXSANIX.Core.AccessData.WsUcSearchHost {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class WsUcSearch : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event GetElectronicStampCompletedEventHandler GetElectronicStampCompleted {
            // Delegate.Combine returns the handler alone when the current list is null, so the
            // first subscriber needs no special case. A null value leaves the list unchanged.
            add {
                // Combine builds a new invocation list rather than changing the old one. A raise
                // that has already read the list keeps the handlers it saw.
                this.bt = ((GetElectronicStampCompletedEventHandler)(System.Delegate.Combine(this.bt, value)));
            }
            // Delegate.Remove takes out the last matching occurrence only. A handler added twice
            // has to be removed twice before it stops being called.
            remove {
                // Removing the only remaining handler makes the result null. Removing a handler
                // that was never added returns the list unchanged and throws nothing.
                this.bt = ((GetElectronicStampCompletedEventHandler)(System.Delegate.Remove(this.bt, value)));
            }
        }

        /// <remarks/>
        public event GetRegistedExamTableMoreCompletedEventHandler GetRegistedExamTableMoreCompleted {
            // Adding the same handler twice is not rejected. It is then called twice for each
            // completion.
            add {
                this.bu = ((GetRegistedExamTableMoreCompletedEventHandler)(System.Delegate.Combine(this.bu, value)));
            }
            // Removal matches on both target and method. A new delegate over the same instance
            // method removes the earlier subscription, but a separately created lambda does not.
            remove {
                this.bu = ((GetRegistedExamTableMoreCompletedEventHandler)(System.Delegate.Remove(this.bu, value)));
            }
        }


        /// <remarks/>
        public event GetAssignRegistedCompletedEventHandler GetAssignRegistedCompleted {
            // The cast back from Delegate cannot fail here. Combine of two delegates of the same
            // type returns that type.
            add {
                this.bv = ((GetAssignRegistedCompletedEventHandler)(System.Delegate.Combine(this.bv, value)));
            }
            // The stored list goes back to null once every subscriber is removed, so any code that
            // reads it must treat null as "no subscribers".
            remove {
                this.bv = ((GetAssignRegistedCompletedEventHandler)(System.Delegate.Remove(this.bv, value)));
            }
        }

        /// <remarks/>
        public event GetRegistedExamTableCountCompletedEventHandler GetRegistedExamTableCountCompleted {
            // Like the other events in this class, this one stores its handlers through the same
            // Combine and Remove pattern.
            add {
                this.bw = ((GetRegistedExamTableCountCompletedEventHandler)(System.Delegate.Combine(this.bw, value)));
            }
            // Unsubscribing with null leaves the subscriber list as it is.
            remove {
                this.bw = ((GetRegistedExamTableCountCompletedEventHandler)(System.Delegate.Remove(this.bw, value)));
            }
        }

        /// <remarks/>
        public event GetRegistedTableByExamIDCompletedEventHandler GetRegistedTableByExamIDCompleted {
            // Handlers run in the order they were added, because Combine appends the new handler
            // to the end of the invocation list.
            add {
                this.bx = ((GetRegistedTableByExamIDCompletedEventHandler)(System.Delegate.Combine(this.bx, value)));
            }
            // Removing a handler that appears in the middle of the list keeps the others in their
            // original order.
            remove {
                this.bx = ((GetRegistedTableByExamIDCompletedEventHandler)(System.Delegate.Remove(this.bx, value)));
            }
        }

        /// <remarks/>
        public event GetHistoryDataByPatient_IDCompletedEventHandler GetHistoryDataByPatient_IDCompleted {
            // Each event has its own handler list. Subscribing here does not affect the other
            // completion events.
            add {
                this.bz = ((GetHistoryDataByPatient_IDCompletedEventHandler)(System.Delegate.Combine(this.bz, value)));
            }
            remove {
                this.bz = ((GetHistoryDataByPatient_IDCompletedEventHandler)(System.Delegate.Remove(this.bz, value)));
            }
        }

        /// <remarks/>
        public event GetExamStatusByNameCompletedEventHandler GetExamStatusByNameCompleted {
            // Combine accepts a multicast value as well, and its handlers are appended in their
            // own order.
            add {
                this.ca = ((GetExamStatusByNameCompletedEventHandler)(System.Delegate.Combine(this.ca, value)));
            }
            // Passing a multicast value removes it only if its whole sequence appears contiguously
            // in the current list. Otherwise nothing changes.
            remove {
                this.ca = ((GetExamStatusByNameCompletedEventHandler)(System.Delegate.Remove(this.ca, value)));
            }
        }

        /// <remarks/>
        public event GetRequestTableCompletedEventHandler GetRequestTableCompleted {
            // This follows the same add pattern as the other events. The list is replaced on each
            // add and never modified in place.
            add {
                this.cb = ((GetRequestTableCompletedEventHandler)(System.Delegate.Combine(this.cb, value)));
            }
            remove {
                this.cb = ((GetRequestTableCompletedEventHandler)(System.Delegate.Remove(this.cb, value)));
            }
        }

        /// <remarks/>
        public event GetExamedTableByMoreCompletedEventHandler GetExamedTableByMoreCompleted {
            add {
                this.cc = ((GetExamedTableByMoreCompletedEventHandler)(System.Delegate.Combine(this.cc, value)));
            }
            remove {
                this.cc = ((GetExamedTableByMoreCompletedEventHandler)(System.Delegate.Remove(this.cc, value)));
            }
        }

        /// <remarks/>
        public event GetExamedTableByExamIDCompletedEventHandler GetExamedTableByExamIDCompleted {
            add {
                this.cd = ((GetExamedTableByExamIDCompletedEventHandler)(System.Delegate.Combine(this.cd, value)));
            }
            remove {
                this.cd = ((GetExamedTableByExamIDCompletedEventHandler)(System.Delegate.Remove(this.cd, value)));
            }
        }

        /// <remarks/>
        public event GetPatientInfoAndExamTableCompletedEventHandler GetPatientInfoAndExamTableCompleted {
            add {
                this.ce = ((GetPatientInfoAndExamTableCompletedEventHandler)(System.Delegate.Combine(this.ce, value)));
            }
            remove {
                this.ce = ((GetPatientInfoAndExamTableCompletedEventHandler)(System.Delegate.Remove(this.ce, value)));
            }
        }

        /// <remarks/>
        public event GetRetrieveTableCompletedEventHandler GetRetrieveTableCompleted {
            // Retrieval completions are delivered only to handlers that were present when the list
            // was read for the raise.
            add {
                this.cf = ((GetRetrieveTableCompletedEventHandler)(System.Delegate.Combine(this.cf, value)));
            }
            remove {
                this.cf = ((GetRetrieveTableCompletedEventHandler)(System.Delegate.Remove(this.cf, value)));
            }
        }

        /// <remarks/>
        public event GetExamDataByPatientIdCompletedEventHandler GetExamDataByPatientIdCompleted {
            add {
                this.cg = ((GetExamDataByPatientIdCompletedEventHandler)(System.Delegate.Combine(this.cg, value)));
            }
            remove {
                this.cg = ((GetExamDataByPatientIdCompletedEventHandler)(System.Delegate.Remove(this.cg, value)));
            }
        }

        /// <remarks/>
        public event GetPatientInfoCompletedEventHandler GetPatientInfoCompleted {
            add {
                this.ch = ((GetPatientInfoCompletedEventHandler)(System.Delegate.Combine(this.ch, value)));
            }
            remove {
                this.ch = ((GetPatientInfoCompletedEventHandler)(System.Delegate.Remove(this.ch, value)));
            }
        }

        /// <remarks/>
        public event GetPatientInfoExamCountCompletedEventHandler GetPatientInfoExamCountCompleted {
            add {
                this.ci = ((GetPatientInfoExamCountCompletedEventHandler)(System.Delegate.Combine(this.ci, value)));
            }
            remove {
                this.ci = ((GetPatientInfoExamCountCompletedEventHandler)(System.Delegate.Remove(this.ci, value)));
            }
        }

        /// <remarks/>
        public event PatientInfoCompletedEventHandler PatientInfoCompleted {
            // The event name has no "Get" prefix, but the accessors work exactly like those of the
            // other events.
            add {
                this.cj = ((PatientInfoCompletedEventHandler)(System.Delegate.Combine(this.cj, value)));
            }
            remove {
                this.cj = ((PatientInfoCompletedEventHandler)(System.Delegate.Remove(this.cj, value)));
            }
        }

        /// <remarks/>
        public event PatientInfoAdvancedSearchCompletedEventHandler PatientInfoAdvancedSearchCompleted {
            add {
                this.ck = ((PatientInfoAdvancedSearchCompletedEventHandler)(System.Delegate.Combine(this.ck, value)));
            }
            remove {
                this.ck = ((PatientInfoAdvancedSearchCompletedEventHandler)(System.Delegate.Remove(this.ck, value)));
            }
        }

        /// <remarks/>
        public event GetPatientInfoCountCompletedEventHandler GetPatientInfoCountCompleted {
            add {
                this.cl = ((GetPatientInfoCountCompletedEventHandler)(System.Delegate.Combine(this.cl, value)));
            }
            remove {
                this.cl = ((GetPatientInfoCountCompletedEventHandler)(System.Delegate.Remove(this.cl, value)));
            }
        }

        /// <remarks/>
        public event GetExamInfoByPatientIDCompletedEventHandler GetExamInfoByPatientIDCompleted {
            add {
                this.cm = ((GetExamInfoByPatientIDCompletedEventHandler)(System.Delegate.Combine(this.cm, value)));
            }
            remove {
                this.cm = ((GetExamInfoByPatientIDCompletedEventHandler)(System.Delegate.Remove(this.cm, value)));
            }
        }

        /// <remarks/>
        public event GetPatientInfoExamCountByMoreCompletedEventHandler GetPatientInfoExamCountByMoreCompleted {
            add {
                this.cn = ((GetPatientInfoExamCountByMoreCompletedEventHandler)(System.Delegate.Combine(this.cn, value)));
            }
            remove {
                this.cn = ((GetPatientInfoExamCountByMoreCompletedEventHandler)(System.Delegate.Remove(this.cn, value)));
            }
        }

        /// <remarks/>
        public event GetExamedTableCountCompletedEventHandler GetExamedTableCountCompleted {
            add {
                this.co = ((GetExamedTableCountCompletedEventHandler)(System.Delegate.Combine(this.co, value)));
            }
            remove {
                this.co = ((GetExamedTableCountCompletedEventHandler)(System.Delegate.Remove(this.co, value)));
            }
        }

        /// <remarks/>
        public event GetViewPatientinfoExammasterByExamIdCompletedEventHandler GetViewPatientinfoExammasterByExamIdCompleted {
            add {
                this.cp = ((GetViewPatientinfoExammasterByExamIdCompletedEventHandler)(System.Delegate.Combine(this.cp, value)));
            }
            remove {
                this.cp = ((GetViewPatientinfoExammasterByExamIdCompletedEventHandler)(System.Delegate.Remove(this.cp, value)));
            }
        }

        /// <remarks/>
        public event GetRetrieveTableCountCompletedEventHandler GetRetrieveTableCountCompleted {
            add {
                this.cq = ((GetRetrieveTableCountCompletedEventHandler)(System.Delegate.Combine(this.cq, value)));
            }
            remove {
                this.cq = ((GetRetrieveTableCountCompletedEventHandler)(System.Delegate.Remove(this.cq, value)));
            }
        }

        /// <remarks/>
        public event GetRetrieveTableCount2CompletedEventHandler GetRetrieveTableCount2Completed {
            // This event is separate from GetRetrieveTableCountCompleted. Handlers for one are not
            // called for the other.
            add {
                this.cr = ((GetRetrieveTableCount2CompletedEventHandler)(System.Delegate.Combine(this.cr, value)));
            }
            remove {
                this.cr = ((GetRetrieveTableCount2CompletedEventHandler)(System.Delegate.Remove(this.cr, value)));
            }
        }

        /// <remarks/>
        public event GetDeptListTableCompletedEventHandler GetDeptListTableCompleted {
            // A subscriber that is never removed stays referenced by this proxy for as long as the
            // proxy instance is alive.
            add {
                this.cs = ((GetDeptListTableCompletedEventHandler)(System.Delegate.Combine(this.cs, value)));
            }
            remove {
                this.cs = ((GetDeptListTableCompletedEventHandler)(System.Delegate.Remove(this.cs, value)));
            }
        }

        /// <remarks/>
        public event GetExamIdByPatientIdCompletedEventHandler GetExamIdByPatientIdCompleted {
            // This is the last of the completion events. Each event's accessors read and write
            // only their own backing list.
            add {
                this.ct = ((GetExamIdByPatientIdCompletedEventHandler)(System.Delegate.Combine(this.ct, value)));
            }
            remove {
                this.ct = ((GetExamIdByPatientIdCompletedEventHandler)(System.Delegate.Remove(this.ct, value)));
            }
        }
    }
}
