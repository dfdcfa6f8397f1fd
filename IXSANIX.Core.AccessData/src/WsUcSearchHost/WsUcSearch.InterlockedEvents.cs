/*
 * Gives the SOAP client class WsUcSearch 26 completion events, each backed by a private delegate
 * field of the matching handler type and given hand-written add and remove accessors. Every
 * accessor reads its field once and builds a new delegate with System.Delegate.Combine or
 * System.Delegate.Remove. It then publishes that delegate with Interlocked.CompareExchange, and
 * repeats when the value returned differs from what it read. Delegates are immutable, so
 * subscribers on different threads can change the same event at once without taking a lock. These
 * accessors only maintain the fields; nothing shown here invokes them.
 */
namespace IXSANIX.Core.AccessData.WsUcSearchHost {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class WsUcSearch : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event GetExamClassListTableCompletedEventHandler GetExamClassListTableCompleted {
            // Subscribes value through an optimistic loop instead of a lock: snapshot the field,
            // build the combined delegate from that snapshot, and store it only if the field still
            // holds the snapshot.
            add {
                // The one direct read of the shared field; every later step works from local
                // copies, so a writer on another thread cannot change the value partway through
                // building the new list.
                GetExamClassListTableCompletedEventHandler GetExamClassListTableCompleted_local = this.getExamClassListTableCompleted;
                // Keeps the exact value this pass expects to find in the field, because the local
                // above is overwritten by CompareExchange's return value.
                GetExamClassListTableCompletedEventHandler GetExamClassListTableCompleted_temp;
                // The body runs at least once, so a subscribe that meets no competing writer costs
                // a single CompareExchange.
                do {
                    // After a pass whose swap did not land, the value CompareExchange returned
                    // becomes the new snapshot, so the retry starts from the field's latest
                    // contents without reading it again.
                    GetExamClassListTableCompleted_temp = GetExamClassListTableCompleted_local;
                    // With a null snapshot, Combine returns value itself, so the first subscriber
                    // becomes the whole list; with snapshot A and value B the result runs A then
                    // B. CompareExchange stores it only if the field still holds the snapshot, and
                    // returns what the field held before the call. The cast is needed because
                    // Combine is typed as System.Delegate.
                    GetExamClassListTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getExamClassListTableCompleted, ((GetExamClassListTableCompletedEventHandler)(System.Delegate.Combine(GetExamClassListTableCompleted_temp, value))), GetExamClassListTableCompleted_temp);
                } while ((GetExamClassListTableCompleted_local != GetExamClassListTableCompleted_temp));
            }
            // Unsubscribes value with the same snapshot-and-swap loop, using Delegate.Remove in
            // place of Combine.
            remove {
                // Snapshot for the removal; if it is null, Remove below yields null and the
                // exchange writes null over null.
                GetExamClassListTableCompletedEventHandler GetExamClassListTableCompleted_local = this.getExamClassListTableCompleted;
                GetExamClassListTableCompletedEventHandler GetExamClassListTableCompleted_temp;
                do {
                    GetExamClassListTableCompleted_temp = GetExamClassListTableCompleted_local;
                    // Remove drops the last occurrence of value's invocation list: from A, B, A,
                    // removing A leaves A, B. A handler that was never added returns the snapshot
                    // unchanged. Removing the only handler yields null, which leaves the event
                    // with no subscribers.
                    GetExamClassListTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getExamClassListTableCompleted, ((GetExamClassListTableCompletedEventHandler)(System.Delegate.Remove(GetExamClassListTableCompleted_temp, value))), GetExamClassListTableCompleted_temp);
                } while ((GetExamClassListTableCompleted_local != GetExamClassListTableCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetPatientSourceTableCompletedEventHandler GetPatientSourceTableCompleted {
            // A traced race: the field holds A and this thread builds A+B, but another thread
            // stores A+C first. CompareExchange returns A+C, which is not equal to A, so the next
            // pass combines A+C with B and stores A+C+B, keeping both additions.
            add {
                // Taking the snapshot here, rather than reading the field inside Combine, keeps
                // the comparand and the input to Combine the same value.
                GetPatientSourceTableCompletedEventHandler GetPatientSourceTableCompleted_local = this.getPatientSourceTableCompleted;
                GetPatientSourceTableCompletedEventHandler GetPatientSourceTableCompleted_temp;
                do {
                    GetPatientSourceTableCompleted_temp = GetPatientSourceTableCompleted_local;
                    // The snapshot is the first argument to Combine, so existing handlers keep
                    // their place and the new one goes last in invocation order.
                    GetPatientSourceTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getPatientSourceTableCompleted, ((GetPatientSourceTableCompletedEventHandler)(System.Delegate.Combine(GetPatientSourceTableCompleted_temp, value))), GetPatientSourceTableCompleted_temp);
                } while ((GetPatientSourceTableCompleted_local != GetPatientSourceTableCompleted_temp));
            }
            // When one thread unsubscribes while another subscribes, a swap that does not land
            // makes this loop recompute Remove from the newer list, so the other thread's addition
            // survives.
            remove {
                GetPatientSourceTableCompletedEventHandler GetPatientSourceTableCompleted_local = this.getPatientSourceTableCompleted;
                GetPatientSourceTableCompletedEventHandler GetPatientSourceTableCompleted_temp;
                do {
                    GetPatientSourceTableCompleted_temp = GetPatientSourceTableCompleted_local;
                    // A null value makes Remove return the snapshot itself, so the exchange writes
                    // back the same reference and the list is unchanged.
                    GetPatientSourceTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getPatientSourceTableCompleted, ((GetPatientSourceTableCompletedEventHandler)(System.Delegate.Remove(GetPatientSourceTableCompleted_temp, value))), GetPatientSourceTableCompleted_temp);
                } while ((GetPatientSourceTableCompleted_local != GetPatientSourceTableCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetExamResultStatusTableCompletedEventHandler GetExamResultStatusTableCompleted {
            // The field is replaced, never edited, so code that already copied the old delegate
            // keeps invoking the old list; a handler added here only affects later reads of the
            // field.
            add {
                GetExamResultStatusTableCompletedEventHandler GetExamResultStatusTableCompleted_local = this.getExamResultStatusTableCompleted;
                GetExamResultStatusTableCompletedEventHandler GetExamResultStatusTableCompleted_temp;
                // The while test uses the delegate inequality operator, which compares the
                // invocation lists rather than object references.
                do {
                    GetExamResultStatusTableCompleted_temp = GetExamResultStatusTableCompleted_local;
                    // Subscribing null leaves the list as it was, because Combine with a null
                    // second operand returns the first operand.
                    GetExamResultStatusTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getExamResultStatusTableCompleted, ((GetExamResultStatusTableCompletedEventHandler)(System.Delegate.Combine(GetExamResultStatusTableCompleted_temp, value))), GetExamResultStatusTableCompleted_temp);
                } while ((GetExamResultStatusTableCompleted_local != GetExamResultStatusTableCompleted_temp));
            }
            // Removal for the exam-result-status event; like every accessor in this class, it
            // never blocks, and a thread repeats only when the value CompareExchange returns
            // differs from its snapshot.
            remove {
                GetExamResultStatusTableCompletedEventHandler GetExamResultStatusTableCompleted_local = this.getExamResultStatusTableCompleted;
                GetExamResultStatusTableCompletedEventHandler GetExamResultStatusTableCompleted_temp;
                do {
                    GetExamResultStatusTableCompleted_temp = GetExamResultStatusTableCompleted_local;
                    // Remove matches a multicast value only as an unbroken run: from A+B+C,
                    // removing B+C leaves A, but removing A+C finds no match and returns A+B+C
                    // unchanged.
                    GetExamResultStatusTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getExamResultStatusTableCompleted, ((GetExamResultStatusTableCompletedEventHandler)(System.Delegate.Remove(GetExamResultStatusTableCompleted_temp, value))), GetExamResultStatusTableCompleted_temp);
                } while ((GetExamResultStatusTableCompleted_local != GetExamResultStatusTableCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetDeviceListTableCompletedEventHandler GetDeviceListTableCompleted {
            // Adding the same handler twice gives two entries in the list, and it runs twice each
            // time the delegate is invoked.
            add {
                GetDeviceListTableCompletedEventHandler GetDeviceListTableCompleted_local = this.getDeviceListTableCompleted;
                GetDeviceListTableCompletedEventHandler GetDeviceListTableCompleted_temp;
                do {
                    GetDeviceListTableCompleted_temp = GetDeviceListTableCompleted_local;
                    // Each pass allocates a new combined delegate; under contention, passes whose
                    // swap does not land leave their delegate unused.
                    GetDeviceListTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getDeviceListTableCompleted, ((GetDeviceListTableCompletedEventHandler)(System.Delegate.Combine(GetDeviceListTableCompleted_temp, value))), GetDeviceListTableCompleted_temp);
                } while ((GetDeviceListTableCompleted_local != GetDeviceListTableCompleted_temp));
            }
            // Each -= takes out only one copy of a handler that was added more than once, so a
            // handler added twice needs two removals before it stops running.
            remove {
                GetDeviceListTableCompletedEventHandler GetDeviceListTableCompleted_local = this.getDeviceListTableCompleted;
                GetDeviceListTableCompletedEventHandler GetDeviceListTableCompleted_temp;
                do {
                    GetDeviceListTableCompleted_temp = GetDeviceListTableCompleted_local;
                    // Delegates built separately from the same method and target compare equal, so
                    // unsubscribing with a fresh delegate for that method finds and removes the
                    // stored one.
                    GetDeviceListTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getDeviceListTableCompleted, ((GetDeviceListTableCompletedEventHandler)(System.Delegate.Remove(GetDeviceListTableCompleted_temp, value))), GetDeviceListTableCompleted_temp);
                } while ((GetDeviceListTableCompleted_local != GetDeviceListTableCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event DeletePatientInfoCompletedEventHandler DeletePatientInfoCompleted {
            // The backing field belongs to each WsUcSearch instance, so subscribing here affects
            // only this client object's list.
            add {
                DeletePatientInfoCompletedEventHandler DeletePatientInfoCompleted_local = this.deletePatientInfoCompleted;
                DeletePatientInfoCompletedEventHandler DeletePatientInfoCompleted_temp;
                do {
                    // On the first pass this copies the snapshot read above; on later passes it
                    // copies the value returned by the exchange that did not land.
                    DeletePatientInfoCompleted_temp = DeletePatientInfoCompleted_local;
                    // The cast cannot fail, because both operands are already of this handler type
                    // and Combine keeps that type.
                    DeletePatientInfoCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.deletePatientInfoCompleted, ((DeletePatientInfoCompletedEventHandler)(System.Delegate.Combine(DeletePatientInfoCompleted_temp, value))), DeletePatientInfoCompleted_temp);
                } while ((DeletePatientInfoCompleted_local != DeletePatientInfoCompleted_temp));
            }
            // Unsubscribing from an event with no handlers is allowed: the snapshot is null,
            // Remove returns null, and the loop ends after one pass.
            remove {
                DeletePatientInfoCompletedEventHandler DeletePatientInfoCompleted_local = this.deletePatientInfoCompleted;
                DeletePatientInfoCompletedEventHandler DeletePatientInfoCompleted_temp;
                do {
                    DeletePatientInfoCompleted_temp = DeletePatientInfoCompleted_local;
                    // If two threads remove the same single handler at once, whichever swap lands
                    // second works on the list the first one left, so the handler is taken out
                    // only once.
                    DeletePatientInfoCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.deletePatientInfoCompleted, ((DeletePatientInfoCompletedEventHandler)(System.Delegate.Remove(DeletePatientInfoCompleted_temp, value))), DeletePatientInfoCompleted_temp);
                } while ((DeletePatientInfoCompleted_local != DeletePatientInfoCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetPrintStatusTableCompletedEventHandler GetPrintStatusTableCompleted {
            // Two threads subscribing B and C to an empty event can both snapshot null; whichever
            // swap lands first stores its handler alone, and the other pass combines its handler
            // with the returned value and stores both.
            add {
                // The local starts as this read and from then on holds whatever CompareExchange
                // last reported as the field's contents.
                GetPrintStatusTableCompletedEventHandler GetPrintStatusTableCompleted_local = this.getPrintStatusTableCompleted;
                GetPrintStatusTableCompletedEventHandler GetPrintStatusTableCompleted_temp;
                do {
                    GetPrintStatusTableCompleted_temp = GetPrintStatusTableCompleted_local;
                    // If another thread changes the field between this thread's read and its
                    // exchange, the exchange stores nothing and hands back the newer value, which
                    // the loop condition then compares with the snapshot.
                    GetPrintStatusTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getPrintStatusTableCompleted, ((GetPrintStatusTableCompletedEventHandler)(System.Delegate.Combine(GetPrintStatusTableCompleted_temp, value))), GetPrintStatusTableCompleted_temp);
                } while ((GetPrintStatusTableCompleted_local != GetPrintStatusTableCompleted_temp));
            }
            // Removal for the print-status event, using the same read, remove and compare-and-swap
            // steps as the accessors above.
            remove {
                GetPrintStatusTableCompletedEventHandler GetPrintStatusTableCompleted_local = this.getPrintStatusTableCompleted;
                GetPrintStatusTableCompletedEventHandler GetPrintStatusTableCompleted_temp;
                do {
                    GetPrintStatusTableCompleted_temp = GetPrintStatusTableCompleted_local;
                    // Removing the last entry that matches keeps earlier copies in place, so with
                    // A, B, A the surviving A is the one added first.
                    GetPrintStatusTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getPrintStatusTableCompleted, ((GetPrintStatusTableCompletedEventHandler)(System.Delegate.Remove(GetPrintStatusTableCompleted_temp, value))), GetPrintStatusTableCompleted_temp);
                } while ((GetPrintStatusTableCompleted_local != GetPrintStatusTableCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event DeleteExamInfoByIdCompletedEventHandler DeleteExamInfoByIdCompleted {
            // Subscription for the delete-exam-by-id event; the loop gives ordering only through
            // the field, so when adds race, the order depends on whose swap lands first.
            add {
                DeleteExamInfoByIdCompletedEventHandler DeleteExamInfoByIdCompleted_local = this.deleteExamInfoByIdCompleted;
                DeleteExamInfoByIdCompletedEventHandler DeleteExamInfoByIdCompleted_temp;
                do {
                    // The snapshot is stored in the comparand variable before the exchange so the
                    // same reference is both the input to Combine and the value the field must
                    // still hold.
                    DeleteExamInfoByIdCompleted_temp = DeleteExamInfoByIdCompleted_local;
                    // Only the field is written atomically; building the new list with Combine
                    // touches no shared state, which is why it can be thrown away and rebuilt on a
                    // later pass.
                    DeleteExamInfoByIdCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.deleteExamInfoByIdCompleted, ((DeleteExamInfoByIdCompletedEventHandler)(System.Delegate.Combine(DeleteExamInfoByIdCompleted_temp, value))), DeleteExamInfoByIdCompleted_temp);
                } while ((DeleteExamInfoByIdCompleted_local != DeleteExamInfoByIdCompleted_temp));
            }
            // A concurrent add and remove of the same handler end in whichever order their swaps
            // land: remove first leaves the list unchanged and the add then appends it, while add
            // first is undone by the remove.
            remove {
                DeleteExamInfoByIdCompletedEventHandler DeleteExamInfoByIdCompleted_local = this.deleteExamInfoByIdCompleted;
                DeleteExamInfoByIdCompletedEventHandler DeleteExamInfoByIdCompleted_temp;
                do {
                    DeleteExamInfoByIdCompleted_temp = DeleteExamInfoByIdCompleted_local;
                    // A value that holds the whole current list, for example A+B removed from A+B,
                    // matches it as one run and leaves null.
                    DeleteExamInfoByIdCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.deleteExamInfoByIdCompleted, ((DeleteExamInfoByIdCompletedEventHandler)(System.Delegate.Remove(DeleteExamInfoByIdCompleted_temp, value))), DeleteExamInfoByIdCompleted_temp);
                } while ((DeleteExamInfoByIdCompleted_local != DeleteExamInfoByIdCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetUploadStatusTableCompletedEventHandler GetUploadStatusTableCompleted {
            // Subscribe accessor for the upload-status event; it has no field of its own beyond
            // the shared backing delegate, so every subscriber across threads goes through this
            // single field.
            add {
                GetUploadStatusTableCompletedEventHandler GetUploadStatusTableCompleted_local = this.getUploadStatusTableCompleted;
                GetUploadStatusTableCompletedEventHandler GetUploadStatusTableCompleted_temp;
                do {
                    GetUploadStatusTableCompleted_temp = GetUploadStatusTableCompleted_local;
                    // On an empty event this stores value itself rather than a one-entry list,
                    // since Combine with a null first operand returns the second operand.
                    GetUploadStatusTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getUploadStatusTableCompleted, ((GetUploadStatusTableCompletedEventHandler)(System.Delegate.Combine(GetUploadStatusTableCompleted_temp, value))), GetUploadStatusTableCompleted_temp);
                } while ((GetUploadStatusTableCompleted_local != GetUploadStatusTableCompleted_temp));
            }
            // Unsubscribe accessor for the upload-status event; the result is the list with
            // value's last matching run removed, or the list unchanged if there is none.
            remove {
                GetUploadStatusTableCompletedEventHandler GetUploadStatusTableCompleted_local = this.getUploadStatusTableCompleted;
                GetUploadStatusTableCompletedEventHandler GetUploadStatusTableCompleted_temp;
                do {
                    GetUploadStatusTableCompleted_temp = GetUploadStatusTableCompleted_local;
                    // If Remove returns the same reference as the snapshot, the exchange writes
                    // that reference back and the field keeps the same contents.
                    GetUploadStatusTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getUploadStatusTableCompleted, ((GetUploadStatusTableCompletedEventHandler)(System.Delegate.Remove(GetUploadStatusTableCompleted_temp, value))), GetUploadStatusTableCompleted_temp);
                } while ((GetUploadStatusTableCompleted_local != GetUploadStatusTableCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetExportStatusTableCompletedEventHandler GetExportStatusTableCompleted {
            // Lock-free subscription for the export-status event: a thread repeats only when the
            // value returned by the exchange differs from its snapshot.
            add {
                GetExportStatusTableCompletedEventHandler GetExportStatusTableCompleted_local = this.getExportStatusTableCompleted;
                GetExportStatusTableCompletedEventHandler GetExportStatusTableCompleted_temp;
                do {
                    GetExportStatusTableCompleted_temp = GetExportStatusTableCompleted_local;
                    // Example: the snapshot is A+B and value is C, so Combine builds A+B+C and the
                    // exchange stores it only if the field still references that A+B.
                    GetExportStatusTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getExportStatusTableCompleted, ((GetExportStatusTableCompletedEventHandler)(System.Delegate.Combine(GetExportStatusTableCompleted_temp, value))), GetExportStatusTableCompleted_temp);
                } while ((GetExportStatusTableCompleted_local != GetExportStatusTableCompleted_temp));
            }
            // Lock-free unsubscription for the export-status event, following the same sequence as
            // its add accessor.
            remove {
                GetExportStatusTableCompletedEventHandler GetExportStatusTableCompleted_local = this.getExportStatusTableCompleted;
                GetExportStatusTableCompletedEventHandler GetExportStatusTableCompleted_temp;
                do {
                    GetExportStatusTableCompleted_temp = GetExportStatusTableCompleted_local;
                    // Removing value from a list that holds only other handlers returns the
                    // snapshot, so unsubscribing something never added is not an error.
                    GetExportStatusTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getExportStatusTableCompleted, ((GetExportStatusTableCompletedEventHandler)(System.Delegate.Remove(GetExportStatusTableCompleted_temp, value))), GetExportStatusTableCompleted_temp);
                } while ((GetExportStatusTableCompleted_local != GetExportStatusTableCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetSexTableCompletedEventHandler GetSexTableCompleted {
            // Subscription for the sex-table event; because the field is read once per pass, a
            // handler added by another thread during this call either appears in the snapshot or
            // arrives through the exchange's return value.
            add {
                GetSexTableCompletedEventHandler GetSexTableCompleted_local = this.getSexTableCompleted;
                GetSexTableCompletedEventHandler GetSexTableCompleted_temp;
                do {
                    GetSexTableCompleted_temp = GetSexTableCompleted_local;
                    // Combine returns a new delegate and leaves the snapshot untouched, so a
                    // thread invoking the old list at the same moment is not disturbed.
                    GetSexTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getSexTableCompleted, ((GetSexTableCompletedEventHandler)(System.Delegate.Combine(GetSexTableCompleted_temp, value))), GetSexTableCompleted_temp);
                } while ((GetSexTableCompleted_local != GetSexTableCompleted_temp));
            }
            // Unsubscription for the sex-table event; a handler that is running at this moment may
            // still run this once, because it is removed only from lists built after this swap.
            remove {
                GetSexTableCompletedEventHandler GetSexTableCompleted_local = this.getSexTableCompleted;
                GetSexTableCompletedEventHandler GetSexTableCompleted_temp;
                do {
                    GetSexTableCompleted_temp = GetSexTableCompleted_local;
                    // The cast back to the handler type is needed because Remove is typed as
                    // System.Delegate; it can also return null, which the cast passes through.
                    GetSexTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getSexTableCompleted, ((GetSexTableCompletedEventHandler)(System.Delegate.Remove(GetSexTableCompleted_temp, value))), GetSexTableCompleted_temp);
                } while ((GetSexTableCompleted_local != GetSexTableCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event CancelRecordsCompletedEventHandler CancelRecordsCompleted {
            // Adds a completion handler for the cancel-records event, building the new list from
            // one snapshot and storing it with a single atomic exchange.
            add {
                CancelRecordsCompletedEventHandler CancelRecordsCompleted_local = this.cancelRecordsCompleted;
                CancelRecordsCompletedEventHandler CancelRecordsCompleted_temp;
                do {
                    CancelRecordsCompleted_temp = CancelRecordsCompleted_local;
                    // With snapshot null and value A, Combine returns A and the field becomes A; a
                    // second add of B then turns it into A+B.
                    CancelRecordsCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.cancelRecordsCompleted, ((CancelRecordsCompletedEventHandler)(System.Delegate.Combine(CancelRecordsCompleted_temp, value))), CancelRecordsCompleted_temp);
                } while ((CancelRecordsCompleted_local != CancelRecordsCompleted_temp));
            }
            // Removes a completion handler for the cancel-records event; removing A from A+B
            // leaves B, and removing B as well then leaves null.
            remove {
                CancelRecordsCompletedEventHandler CancelRecordsCompleted_local = this.cancelRecordsCompleted;
                CancelRecordsCompletedEventHandler CancelRecordsCompleted_temp;
                do {
                    CancelRecordsCompleted_temp = CancelRecordsCompleted_local;
                    // When the returned value differs from the snapshot, the removal is recomputed
                    // from that returned list rather than from the stale snapshot.
                    CancelRecordsCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.cancelRecordsCompleted, ((CancelRecordsCompletedEventHandler)(System.Delegate.Remove(CancelRecordsCompleted_temp, value))), CancelRecordsCompleted_temp);
                } while ((CancelRecordsCompleted_local != CancelRecordsCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event XmlToExam_masterCompletedEventHandler XmlToExam_masterCompleted {
            // Subscription for the XmlToExam_master completion event, built with the same loop as
            // all the other accessors in this class.
            add {
                XmlToExam_masterCompletedEventHandler XmlToExam_masterCompleted_local = this.xmlToExam_masterCompleted;
                XmlToExam_masterCompletedEventHandler XmlToExam_masterCompleted_temp;
                do {
                    XmlToExam_masterCompleted_temp = XmlToExam_masterCompleted_local;
                    // Combine appends the whole invocation list of value, so subscribing a
                    // multicast B+C adds both entries in that order.
                    XmlToExam_masterCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.xmlToExam_masterCompleted, ((XmlToExam_masterCompletedEventHandler)(System.Delegate.Combine(XmlToExam_masterCompleted_temp, value))), XmlToExam_masterCompleted_temp);
                } while ((XmlToExam_masterCompleted_local != XmlToExam_masterCompleted_temp));
            }
            // Unsubscription for the XmlToExam_master completion event.
            remove {
                XmlToExam_masterCompletedEventHandler XmlToExam_masterCompleted_local = this.xmlToExam_masterCompleted;
                XmlToExam_masterCompletedEventHandler XmlToExam_masterCompleted_temp;
                do {
                    XmlToExam_masterCompleted_temp = XmlToExam_masterCompleted_local;
                    // Removing the same multicast B+C later takes out that run as a whole,
                    // provided B and C are still next to each other in the list.
                    XmlToExam_masterCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.xmlToExam_masterCompleted, ((XmlToExam_masterCompletedEventHandler)(System.Delegate.Remove(XmlToExam_masterCompleted_temp, value))), XmlToExam_masterCompleted_temp);
                } while ((XmlToExam_masterCompleted_local != XmlToExam_masterCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event XmlToExam_masterforSignatureCompletedEventHandler XmlToExam_masterforSignatureCompleted {
            // Subscription for the XmlToExam_masterforSignature completion event; its backing
            // field is separate from the XmlToExam_master one, so handlers on one are never called
            // through the other.
            add {
                XmlToExam_masterforSignatureCompletedEventHandler XmlToExam_masterforSignatureCompleted_local = this.xmlToExam_masterforSignatureCompleted;
                XmlToExam_masterforSignatureCompletedEventHandler XmlToExam_masterforSignatureCompleted_temp;
                do {
                    XmlToExam_masterforSignatureCompleted_temp = XmlToExam_masterforSignatureCompleted_local;
                    // A swap that lands makes the exchange return the snapshot reference itself,
                    // which equals the snapshot, so the loop ends.
                    XmlToExam_masterforSignatureCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.xmlToExam_masterforSignatureCompleted, ((XmlToExam_masterforSignatureCompletedEventHandler)(System.Delegate.Combine(XmlToExam_masterforSignatureCompleted_temp, value))), XmlToExam_masterforSignatureCompleted_temp);
                } while ((XmlToExam_masterforSignatureCompleted_local != XmlToExam_masterforSignatureCompleted_temp));
            }
            // Unsubscription for the XmlToExam_masterforSignature completion event.
            remove {
                XmlToExam_masterforSignatureCompletedEventHandler XmlToExam_masterforSignatureCompleted_local = this.xmlToExam_masterforSignatureCompleted;
                XmlToExam_masterforSignatureCompletedEventHandler XmlToExam_masterforSignatureCompleted_temp;
                do {
                    XmlToExam_masterforSignatureCompleted_temp = XmlToExam_masterforSignatureCompleted_local;
                    // Delegate.Remove never throws for a missing handler; it returns its source
                    // list, so this accessor never fails on input of the correct handler type.
                    XmlToExam_masterforSignatureCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.xmlToExam_masterforSignatureCompleted, ((XmlToExam_masterforSignatureCompletedEventHandler)(System.Delegate.Remove(XmlToExam_masterforSignatureCompleted_temp, value))), XmlToExam_masterforSignatureCompleted_temp);
                } while ((XmlToExam_masterforSignatureCompleted_local != XmlToExam_masterforSignatureCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetComparisonRecordCompletedEventHandler GetComparisonRecordCompleted {
            // Subscription for the comparison-record event; no exception is thrown for a
            // duplicate, so guarding against double subscription is up to the caller.
            add {
                GetComparisonRecordCompletedEventHandler GetComparisonRecordCompleted_local = this.getComparisonRecordCompleted;
                GetComparisonRecordCompletedEventHandler GetComparisonRecordCompleted_temp;
                do {
                    GetComparisonRecordCompleted_temp = GetComparisonRecordCompleted_local;
                    // Each retry recombines from the returned value, so however many other threads
                    // store first, this handler is added exactly once when the loop ends.
                    GetComparisonRecordCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getComparisonRecordCompleted, ((GetComparisonRecordCompletedEventHandler)(System.Delegate.Combine(GetComparisonRecordCompleted_temp, value))), GetComparisonRecordCompleted_temp);
                } while ((GetComparisonRecordCompleted_local != GetComparisonRecordCompleted_temp));
            }
            // Unsubscription for the comparison-record event.
            remove {
                GetComparisonRecordCompletedEventHandler GetComparisonRecordCompleted_local = this.getComparisonRecordCompleted;
                GetComparisonRecordCompletedEventHandler GetComparisonRecordCompleted_temp;
                do {
                    GetComparisonRecordCompleted_temp = GetComparisonRecordCompleted_local;
                    // Example: from A+B+A+B, removing A+B drops the last run and leaves A+B.
                    GetComparisonRecordCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getComparisonRecordCompleted, ((GetComparisonRecordCompletedEventHandler)(System.Delegate.Remove(GetComparisonRecordCompleted_temp, value))), GetComparisonRecordCompleted_temp);
                } while ((GetComparisonRecordCompleted_local != GetComparisonRecordCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event DeletePatientInfoByIdCompletedEventHandler DeletePatientInfoByIdCompleted {
            // Subscription for the delete-patient-by-id event; it is separate from the
            // delete-patient-info event, with its own field and its own handlers.
            add {
                DeletePatientInfoByIdCompletedEventHandler DeletePatientInfoByIdCompleted_local = this.deletePatientInfoByIdCompleted;
                DeletePatientInfoByIdCompletedEventHandler DeletePatientInfoByIdCompleted_temp;
                do {
                    DeletePatientInfoByIdCompleted_temp = DeletePatientInfoByIdCompleted_local;
                    // The first argument to Combine is the snapshot rather than the field, so the
                    // list stored is derived from exactly the value the exchange compares against.
                    DeletePatientInfoByIdCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.deletePatientInfoByIdCompleted, ((DeletePatientInfoByIdCompletedEventHandler)(System.Delegate.Combine(DeletePatientInfoByIdCompleted_temp, value))), DeletePatientInfoByIdCompleted_temp);
                } while ((DeletePatientInfoByIdCompleted_local != DeletePatientInfoByIdCompleted_temp));
            }
            // Unsubscription for the delete-patient-by-id event.
            remove {
                DeletePatientInfoByIdCompletedEventHandler DeletePatientInfoByIdCompleted_local = this.deletePatientInfoByIdCompleted;
                DeletePatientInfoByIdCompletedEventHandler DeletePatientInfoByIdCompleted_temp;
                do {
                    DeletePatientInfoByIdCompleted_temp = DeletePatientInfoByIdCompleted_local;
                    // When several threads remove different handlers, each repeats until its
                    // exchange lands, so all their removals end up in the final list.
                    DeletePatientInfoByIdCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.deletePatientInfoByIdCompleted, ((DeletePatientInfoByIdCompletedEventHandler)(System.Delegate.Remove(DeletePatientInfoByIdCompleted_temp, value))), DeletePatientInfoByIdCompleted_temp);
                } while ((DeletePatientInfoByIdCompleted_local != DeletePatientInfoByIdCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetSeverityTableCompletedEventHandler GetSeverityTableCompleted {
            // Subscription for the severity-table event, using the shared snapshot, combine and
            // exchange sequence.
            add {
                GetSeverityTableCompletedEventHandler GetSeverityTableCompleted_local = this.getSeverityTableCompleted;
                GetSeverityTableCompletedEventHandler GetSeverityTableCompleted_temp;
                do {
                    GetSeverityTableCompleted_temp = GetSeverityTableCompleted_local;
                    // A null field is fine as both comparand and snapshot: CompareExchange can
                    // swap a null reference for the new delegate.
                    GetSeverityTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getSeverityTableCompleted, ((GetSeverityTableCompletedEventHandler)(System.Delegate.Combine(GetSeverityTableCompleted_temp, value))), GetSeverityTableCompleted_temp);
                } while ((GetSeverityTableCompleted_local != GetSeverityTableCompleted_temp));
            }
            // Unsubscription for the severity-table event.
            remove {
                GetSeverityTableCompletedEventHandler GetSeverityTableCompleted_local = this.getSeverityTableCompleted;
                GetSeverityTableCompletedEventHandler GetSeverityTableCompleted_temp;
                do {
                    GetSeverityTableCompleted_temp = GetSeverityTableCompleted_local;
                    // Once the list is emptied to null, a later subscribe starts a new list from
                    // that null, as on first use.
                    GetSeverityTableCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getSeverityTableCompleted, ((GetSeverityTableCompletedEventHandler)(System.Delegate.Remove(GetSeverityTableCompleted_temp, value))), GetSeverityTableCompleted_temp);
                } while ((GetSeverityTableCompleted_local != GetSeverityTableCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event DisableExamItemCompletedEventHandler DisableExamItemCompleted {
            // Subscription for the disable-exam-item event.
            add {
                DisableExamItemCompletedEventHandler DisableExamItemCompleted_local = this.disableExamItemCompleted;
                DisableExamItemCompletedEventHandler DisableExamItemCompleted_temp;
                do {
                    DisableExamItemCompleted_temp = DisableExamItemCompleted_local;
                    // The exchange either stores the whole new list or nothing, so a reader of the
                    // field never sees a partly built list.
                    DisableExamItemCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.disableExamItemCompleted, ((DisableExamItemCompletedEventHandler)(System.Delegate.Combine(DisableExamItemCompleted_temp, value))), DisableExamItemCompleted_temp);
                } while ((DisableExamItemCompleted_local != DisableExamItemCompleted_temp));
            }
            // Unsubscription for the disable-exam-item event.
            remove {
                DisableExamItemCompletedEventHandler DisableExamItemCompleted_local = this.disableExamItemCompleted;
                DisableExamItemCompletedEventHandler DisableExamItemCompleted_temp;
                do {
                    DisableExamItemCompleted_temp = DisableExamItemCompleted_local;
                    // Example: from A+B+C, removing B yields A+C, a new delegate; the old A+B+C is
                    // left as it was for any code still holding it.
                    DisableExamItemCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.disableExamItemCompleted, ((DisableExamItemCompletedEventHandler)(System.Delegate.Remove(DisableExamItemCompleted_temp, value))), DisableExamItemCompleted_temp);
                } while ((DisableExamItemCompleted_local != DisableExamItemCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event UpdateResultStatusToRegisterCompletedEventHandler UpdateResultStatusToRegisterCompleted {
            // Subscription for the update-result-status-to-register event.
            add {
                UpdateResultStatusToRegisterCompletedEventHandler UpdateResultStatusToRegisterCompleted_local = this.updateResultStatusToRegisterCompleted;
                UpdateResultStatusToRegisterCompletedEventHandler UpdateResultStatusToRegisterCompleted_temp;
                do {
                    UpdateResultStatusToRegisterCompleted_temp = UpdateResultStatusToRegisterCompleted_local;
                    // When the returned value is not equal to the snapshot, that returned value is
                    // the one the retry combines with value.
                    UpdateResultStatusToRegisterCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.updateResultStatusToRegisterCompleted, ((UpdateResultStatusToRegisterCompletedEventHandler)(System.Delegate.Combine(UpdateResultStatusToRegisterCompleted_temp, value))), UpdateResultStatusToRegisterCompleted_temp);
                } while ((UpdateResultStatusToRegisterCompleted_local != UpdateResultStatusToRegisterCompleted_temp));
            }
            // Unsubscription for the update-result-status-to-register event.
            remove {
                UpdateResultStatusToRegisterCompletedEventHandler UpdateResultStatusToRegisterCompleted_local = this.updateResultStatusToRegisterCompleted;
                UpdateResultStatusToRegisterCompletedEventHandler UpdateResultStatusToRegisterCompleted_temp;
                do {
                    UpdateResultStatusToRegisterCompleted_temp = UpdateResultStatusToRegisterCompleted_local;
                    // Remove compares by delegate equality, target and method, so a different
                    // instance bound to the same method and object counts as a match.
                    UpdateResultStatusToRegisterCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.updateResultStatusToRegisterCompleted, ((UpdateResultStatusToRegisterCompletedEventHandler)(System.Delegate.Remove(UpdateResultStatusToRegisterCompleted_temp, value))), UpdateResultStatusToRegisterCompleted_temp);
                } while ((UpdateResultStatusToRegisterCompleted_local != UpdateResultStatusToRegisterCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event UpdateResultStatusToExamedCompletedEventHandler UpdateResultStatusToExamedCompleted {
            // Subscription for the update-result-status-to-examed event.
            add {
                UpdateResultStatusToExamedCompletedEventHandler UpdateResultStatusToExamedCompleted_local = this.updateResultStatusToExamedCompleted;
                UpdateResultStatusToExamedCompletedEventHandler UpdateResultStatusToExamedCompleted_temp;
                do {
                    UpdateResultStatusToExamedCompleted_temp = UpdateResultStatusToExamedCompleted_local;
                    // An add on an instance nobody else touches makes one pass: the exchange
                    // returns the snapshot and the loop ends.
                    UpdateResultStatusToExamedCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.updateResultStatusToExamedCompleted, ((UpdateResultStatusToExamedCompletedEventHandler)(System.Delegate.Combine(UpdateResultStatusToExamedCompleted_temp, value))), UpdateResultStatusToExamedCompleted_temp);
                } while ((UpdateResultStatusToExamedCompleted_local != UpdateResultStatusToExamedCompleted_temp));
            }
            // Unsubscription for the update-result-status-to-examed event.
            remove {
                UpdateResultStatusToExamedCompletedEventHandler UpdateResultStatusToExamedCompleted_local = this.updateResultStatusToExamedCompleted;
                UpdateResultStatusToExamedCompletedEventHandler UpdateResultStatusToExamedCompleted_temp;
                do {
                    UpdateResultStatusToExamedCompleted_temp = UpdateResultStatusToExamedCompleted_local;
                    UpdateResultStatusToExamedCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.updateResultStatusToExamedCompleted, ((UpdateResultStatusToExamedCompletedEventHandler)(System.Delegate.Remove(UpdateResultStatusToExamedCompleted_temp, value))), UpdateResultStatusToExamedCompleted_temp);
                } while ((UpdateResultStatusToExamedCompleted_local != UpdateResultStatusToExamedCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetDataByExamidAndStatusCompletedEventHandler GetDataByExamidAndStatusCompleted {
            // Subscription for the get-data-by-exam-id-and-status event.
            add {
                GetDataByExamidAndStatusCompletedEventHandler GetDataByExamidAndStatusCompleted_local = this.getDataByExamidAndStatusCompleted;
                GetDataByExamidAndStatusCompletedEventHandler GetDataByExamidAndStatusCompleted_temp;
                do {
                    GetDataByExamidAndStatusCompleted_temp = GetDataByExamidAndStatusCompleted_local;
                    // Value is combined after the snapshot, so if it is already present it ends up
                    // listed twice.
                    GetDataByExamidAndStatusCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getDataByExamidAndStatusCompleted, ((GetDataByExamidAndStatusCompletedEventHandler)(System.Delegate.Combine(GetDataByExamidAndStatusCompleted_temp, value))), GetDataByExamidAndStatusCompleted_temp);
                } while ((GetDataByExamidAndStatusCompleted_local != GetDataByExamidAndStatusCompleted_temp));
            }
            // Unsubscription for the get-data-by-exam-id-and-status event.
            remove {
                GetDataByExamidAndStatusCompletedEventHandler GetDataByExamidAndStatusCompleted_local = this.getDataByExamidAndStatusCompleted;
                GetDataByExamidAndStatusCompletedEventHandler GetDataByExamidAndStatusCompleted_temp;
                do {
                    GetDataByExamidAndStatusCompleted_temp = GetDataByExamidAndStatusCompleted_local;
                    // Each call removes at most one matching run; one removal from A+A leaves A.
                    GetDataByExamidAndStatusCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getDataByExamidAndStatusCompleted, ((GetDataByExamidAndStatusCompletedEventHandler)(System.Delegate.Remove(GetDataByExamidAndStatusCompleted_temp, value))), GetDataByExamidAndStatusCompleted_temp);
                } while ((GetDataByExamidAndStatusCompleted_local != GetDataByExamidAndStatusCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event UpdateConsultationCompletedEventHandler UpdateConsultationCompleted {
            // Subscription for the update-consultation event.
            add {
                UpdateConsultationCompletedEventHandler UpdateConsultationCompleted_local = this.updateConsultationCompleted;
                UpdateConsultationCompletedEventHandler UpdateConsultationCompleted_temp;
                do {
                    UpdateConsultationCompleted_temp = UpdateConsultationCompleted_local;
                    // Uses the same snapshot and comparand pair as every add accessor in this
                    // class.
                    UpdateConsultationCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.updateConsultationCompleted, ((UpdateConsultationCompletedEventHandler)(System.Delegate.Combine(UpdateConsultationCompleted_temp, value))), UpdateConsultationCompleted_temp);
                } while ((UpdateConsultationCompleted_local != UpdateConsultationCompleted_temp));
            }
            // Unsubscription for the update-consultation event.
            remove {
                UpdateConsultationCompletedEventHandler UpdateConsultationCompleted_local = this.updateConsultationCompleted;
                UpdateConsultationCompletedEventHandler UpdateConsultationCompleted_temp;
                do {
                    UpdateConsultationCompleted_temp = UpdateConsultationCompleted_local;
                    UpdateConsultationCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.updateConsultationCompleted, ((UpdateConsultationCompletedEventHandler)(System.Delegate.Remove(UpdateConsultationCompleted_temp, value))), UpdateConsultationCompleted_temp);
                } while ((UpdateConsultationCompleted_local != UpdateConsultationCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetExamInfoByExamIdCompletedEventHandler GetExamInfoByExamIdCompleted {
            // Subscription for the get-exam-info-by-exam-id event.
            add {
                GetExamInfoByExamIdCompletedEventHandler GetExamInfoByExamIdCompleted_local = this.getExamInfoByExamIdCompleted;
                GetExamInfoByExamIdCompletedEventHandler GetExamInfoByExamIdCompleted_temp;
                do {
                    GetExamInfoByExamIdCompleted_temp = GetExamInfoByExamIdCompleted_local;
                    // Each added handler goes to the end of this event's list.
                    GetExamInfoByExamIdCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getExamInfoByExamIdCompleted, ((GetExamInfoByExamIdCompletedEventHandler)(System.Delegate.Combine(GetExamInfoByExamIdCompleted_temp, value))), GetExamInfoByExamIdCompleted_temp);
                } while ((GetExamInfoByExamIdCompleted_local != GetExamInfoByExamIdCompleted_temp));
            }
            // Unsubscription for the get-exam-info-by-exam-id event.
            remove {
                GetExamInfoByExamIdCompletedEventHandler GetExamInfoByExamIdCompleted_local = this.getExamInfoByExamIdCompleted;
                GetExamInfoByExamIdCompletedEventHandler GetExamInfoByExamIdCompleted_temp;
                do {
                    GetExamInfoByExamIdCompleted_temp = GetExamInfoByExamIdCompleted_local;
                    GetExamInfoByExamIdCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getExamInfoByExamIdCompleted, ((GetExamInfoByExamIdCompletedEventHandler)(System.Delegate.Remove(GetExamInfoByExamIdCompleted_temp, value))), GetExamInfoByExamIdCompleted_temp);
                } while ((GetExamInfoByExamIdCompleted_local != GetExamInfoByExamIdCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetExamInfoByGUIDCompletedEventHandler GetExamInfoByGUIDCompleted {
            // Subscription for the get-exam-info-by-GUID event.
            add {
                GetExamInfoByGUIDCompletedEventHandler GetExamInfoByGUIDCompleted_local = this.getExamInfoByGUIDCompleted;
                GetExamInfoByGUIDCompletedEventHandler GetExamInfoByGUIDCompleted_temp;
                do {
                    GetExamInfoByGUIDCompleted_temp = GetExamInfoByGUIDCompleted_local;
                    GetExamInfoByGUIDCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getExamInfoByGUIDCompleted, ((GetExamInfoByGUIDCompletedEventHandler)(System.Delegate.Combine(GetExamInfoByGUIDCompleted_temp, value))), GetExamInfoByGUIDCompleted_temp);
                } while ((GetExamInfoByGUIDCompleted_local != GetExamInfoByGUIDCompleted_temp));
            }
            // Unsubscription for the get-exam-info-by-GUID event.
            remove {
                GetExamInfoByGUIDCompletedEventHandler GetExamInfoByGUIDCompleted_local = this.getExamInfoByGUIDCompleted;
                GetExamInfoByGUIDCompletedEventHandler GetExamInfoByGUIDCompleted_temp;
                do {
                    GetExamInfoByGUIDCompleted_temp = GetExamInfoByGUIDCompleted_local;
                    GetExamInfoByGUIDCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getExamInfoByGUIDCompleted, ((GetExamInfoByGUIDCompletedEventHandler)(System.Delegate.Remove(GetExamInfoByGUIDCompleted_temp, value))), GetExamInfoByGUIDCompleted_temp);
                } while ((GetExamInfoByGUIDCompleted_local != GetExamInfoByGUIDCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetExamInfoByPatientIdAndExamDateCompletedEventHandler GetExamInfoByPatientIdAndExamDateCompleted {
            // Subscription for the get-exam-info-by-patient-id-and-exam-date event.
            add {
                GetExamInfoByPatientIdAndExamDateCompletedEventHandler GetExamInfoByPatientIdAndExamDateCompleted_local = this.getExamInfoByPatientIdAndExamDateCompleted;
                GetExamInfoByPatientIdAndExamDateCompletedEventHandler GetExamInfoByPatientIdAndExamDateCompleted_temp;
                do {
                    GetExamInfoByPatientIdAndExamDateCompleted_temp = GetExamInfoByPatientIdAndExamDateCompleted_local;
                    GetExamInfoByPatientIdAndExamDateCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getExamInfoByPatientIdAndExamDateCompleted, ((GetExamInfoByPatientIdAndExamDateCompletedEventHandler)(System.Delegate.Combine(GetExamInfoByPatientIdAndExamDateCompleted_temp, value))), GetExamInfoByPatientIdAndExamDateCompleted_temp);
                } while ((GetExamInfoByPatientIdAndExamDateCompleted_local != GetExamInfoByPatientIdAndExamDateCompleted_temp));
            }
            // Unsubscription for the get-exam-info-by-patient-id-and-exam-date event.
            remove {
                GetExamInfoByPatientIdAndExamDateCompletedEventHandler GetExamInfoByPatientIdAndExamDateCompleted_local = this.getExamInfoByPatientIdAndExamDateCompleted;
                GetExamInfoByPatientIdAndExamDateCompletedEventHandler GetExamInfoByPatientIdAndExamDateCompleted_temp;
                do {
                    GetExamInfoByPatientIdAndExamDateCompleted_temp = GetExamInfoByPatientIdAndExamDateCompleted_local;
                    GetExamInfoByPatientIdAndExamDateCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getExamInfoByPatientIdAndExamDateCompleted, ((GetExamInfoByPatientIdAndExamDateCompletedEventHandler)(System.Delegate.Remove(GetExamInfoByPatientIdAndExamDateCompleted_temp, value))), GetExamInfoByPatientIdAndExamDateCompleted_temp);
                } while ((GetExamInfoByPatientIdAndExamDateCompleted_local != GetExamInfoByPatientIdAndExamDateCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event UpdateResultStatusToDiagnosedCompletedEventHandler UpdateResultStatusToDiagnosedCompleted {
            // Subscription for the update-result-status-to-diagnosed event.
            add {
                UpdateResultStatusToDiagnosedCompletedEventHandler UpdateResultStatusToDiagnosedCompleted_local = this.updateResultStatusToDiagnosedCompleted;
                UpdateResultStatusToDiagnosedCompletedEventHandler UpdateResultStatusToDiagnosedCompleted_temp;
                do {
                    UpdateResultStatusToDiagnosedCompleted_temp = UpdateResultStatusToDiagnosedCompleted_local;
                    UpdateResultStatusToDiagnosedCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.updateResultStatusToDiagnosedCompleted, ((UpdateResultStatusToDiagnosedCompletedEventHandler)(System.Delegate.Combine(UpdateResultStatusToDiagnosedCompleted_temp, value))), UpdateResultStatusToDiagnosedCompleted_temp);
                } while ((UpdateResultStatusToDiagnosedCompleted_local != UpdateResultStatusToDiagnosedCompleted_temp));
            }
            // Unsubscription for the update-result-status-to-diagnosed event.
            remove {
                UpdateResultStatusToDiagnosedCompletedEventHandler UpdateResultStatusToDiagnosedCompleted_local = this.updateResultStatusToDiagnosedCompleted;
                UpdateResultStatusToDiagnosedCompletedEventHandler UpdateResultStatusToDiagnosedCompleted_temp;
                do {
                    UpdateResultStatusToDiagnosedCompleted_temp = UpdateResultStatusToDiagnosedCompleted_local;
                    UpdateResultStatusToDiagnosedCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.updateResultStatusToDiagnosedCompleted, ((UpdateResultStatusToDiagnosedCompletedEventHandler)(System.Delegate.Remove(UpdateResultStatusToDiagnosedCompleted_temp, value))), UpdateResultStatusToDiagnosedCompleted_temp);
                } while ((UpdateResultStatusToDiagnosedCompleted_local != UpdateResultStatusToDiagnosedCompleted_temp));
            }
        }
        
        /// <remarks/>
        public event GetDiagnoseCompletedEventHandler GetDiagnoseCompleted {
            // Subscription for the get-diagnose event, using the same lock-free pattern as every
            // other add accessor in the class.
            add {
                GetDiagnoseCompletedEventHandler GetDiagnoseCompleted_local = this.getDiagnoseCompleted;
                GetDiagnoseCompletedEventHandler GetDiagnoseCompleted_temp;
                do {
                    GetDiagnoseCompleted_temp = GetDiagnoseCompleted_local;
                    // Example: two quick adds of A and then B on a new instance leave the field as
                    // A+B, and both run in that order when the delegate is invoked.
                    GetDiagnoseCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getDiagnoseCompleted, ((GetDiagnoseCompletedEventHandler)(System.Delegate.Combine(GetDiagnoseCompleted_temp, value))), GetDiagnoseCompleted_temp);
                } while ((GetDiagnoseCompleted_local != GetDiagnoseCompleted_temp));
            }
            // Unsubscription for the get-diagnose event, the last of the 26 remove accessors.
            remove {
                GetDiagnoseCompletedEventHandler GetDiagnoseCompleted_local = this.getDiagnoseCompleted;
                GetDiagnoseCompletedEventHandler GetDiagnoseCompleted_temp;
                do {
                    GetDiagnoseCompleted_temp = GetDiagnoseCompleted_local;
                    // Removing A and then B from A+B leaves null, so the field returns to the
                    // empty state it had before any handler was added.
                    GetDiagnoseCompleted_local = System.Threading.Interlocked.CompareExchange(ref this.getDiagnoseCompleted, ((GetDiagnoseCompletedEventHandler)(System.Delegate.Remove(GetDiagnoseCompleted_temp, value))), GetDiagnoseCompleted_temp);
                } while ((GetDiagnoseCompleted_local != GetDiagnoseCompleted_temp));
            }
        }
    }
}
