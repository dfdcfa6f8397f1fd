/*
 * Declares part of a SOAP HTTP client proxy class that inherits its request machinery from
 * SoapHttpClientProtocol and exposes a set of completion events. Each event has explicit add and
 * remove accessors that keep its subscribers as a multicast delegate in the matching
 * lower-camel-case member. Subscribing calls Delegate.Combine and unsubscribing calls
 * Delegate.Remove. The accessors only update that stored list and never read or invoke it
 * otherwise, and no event shares its member with another, so subscribing to one never changes
 * another.
 */
namespace IXSANIX.Core.AccessData.WsUcSearchHost {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class WsUcSearch : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event GetElectronicStampCompletedEventHandler GetElectronicStampCompleted {
            // The first subscription finds the member null; Delegate.Combine(null, value) returns
            // value itself, so the list then holds just that one handler.
            add {
                // Combine is typed to return Delegate, so the cast is needed to store the result
                // in the typed member; both operands share this type, so the cast succeeds.
                this.getElectronicStampCompleted = ((GetElectronicStampCompletedEventHandler)(System.Delegate.Combine(this.getElectronicStampCompleted, value)));
            }
            remove {
                this.getElectronicStampCompleted = ((GetElectronicStampCompletedEventHandler)(System.Delegate.Remove(this.getElectronicStampCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetRegistedExamTableMoreCompletedEventHandler GetRegistedExamTableMoreCompleted {
            add {
                // Handlers run in subscription order: attaching A then B stores the list A, B, and
                // invoking it calls A first, then B.
                this.getRegistedExamTableMoreCompleted = ((GetRegistedExamTableMoreCompletedEventHandler)(System.Delegate.Combine(this.getRegistedExamTableMoreCompleted, value)));
            }
            remove {
                // Detaching a handler that was never attached leaves the list as it was: Remove
                // returns the source unchanged and raises no exception.
                this.getRegistedExamTableMoreCompleted = ((GetRegistedExamTableMoreCompletedEventHandler)(System.Delegate.Remove(this.getRegistedExamTableMoreCompleted, value)));
            }
        }


        /// <remarks/>
        public event GetAssignRegistedCompletedEventHandler GetAssignRegistedCompleted {
            add {
                // Attaching the same handler twice stores it twice, so one raise calls it twice;
                // each -= takes away only one copy.
                this.getAssignRegistedCompleted = ((GetAssignRegistedCompletedEventHandler)(System.Delegate.Combine(this.getAssignRegistedCompleted, value)));
            }
            remove {
                // Remove drops the last occurrence: from the list A, B, A, removing A yields A, B,
                // keeping the earlier copy in its position.
                this.getAssignRegistedCompleted = ((GetAssignRegistedCompletedEventHandler)(System.Delegate.Remove(this.getAssignRegistedCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetRegistedExamTableCountCompletedEventHandler GetRegistedExamTableCountCompleted {
            add {
                // Attaching null does nothing here: Delegate.Combine(member, null) returns the
                // member unchanged, so += null neither throws nor alters the list.
                this.getRegistedExamTableCountCompleted = ((GetRegistedExamTableCountCompletedEventHandler)(System.Delegate.Combine(this.getRegistedExamTableCountCompleted, value)));
            }
            remove {
                // Removing the only handler yields null, not an empty delegate, so code that
                // invokes this member has to check for null first.
                this.getRegistedExamTableCountCompleted = ((GetRegistedExamTableCountCompletedEventHandler)(System.Delegate.Remove(this.getRegistedExamTableCountCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetRegistedTableByExamIDCompletedEventHandler GetRegistedTableByExamIDCompleted {
            add {
                // Delegates are immutable, so Combine builds a new list and this line swaps it in;
                // a copy of the old list taken earlier still lacks the new handler.
                this.getRegistedTableByExamIDCompleted = ((GetRegistedTableByExamIDCompletedEventHandler)(System.Delegate.Combine(this.getRegistedTableByExamIDCompleted, value)));
            }
            remove {
                // Likewise, a copy taken before this removal still calls the removed handler,
                // since the old list object is not changed.
                this.getRegistedTableByExamIDCompleted = ((GetRegistedTableByExamIDCompletedEventHandler)(System.Delegate.Remove(this.getRegistedTableByExamIDCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetHistoryDataByPatient_IDCompletedEventHandler GetHistoryDataByPatient_IDCompleted {
            add {
                // If value is itself multicast, its whole list is appended in order: the list A
                // plus a value holding B, C gives A, B, C.
                this.getHistoryDataByPatient_IDCompleted = ((GetHistoryDataByPatient_IDCompletedEventHandler)(System.Delegate.Combine(this.getHistoryDataByPatient_IDCompleted, value)));
            }
            remove {
                // A multicast value is removed only as a matching contiguous run, the last one
                // found: from A, B, C, removing B+C leaves A, while removing C+B leaves the list
                // unchanged.
                this.getHistoryDataByPatient_IDCompleted = ((GetHistoryDataByPatient_IDCompletedEventHandler)(System.Delegate.Remove(this.getHistoryDataByPatient_IDCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetExamStatusByNameCompletedEventHandler GetExamStatusByNameCompleted {
            add {
                // Because these are explicit accessors, code outside the class can only use += and
                // -= on this event; it cannot read or invoke the stored list.
                this.getExamStatusByNameCompleted = ((GetExamStatusByNameCompletedEventHandler)(System.Delegate.Combine(this.getExamStatusByNameCompleted, value)));
            }
            remove {
                // Remove on a still-null member returns null, so unsubscribing before any
                // subscription leaves the member null and does not throw.
                this.getExamStatusByNameCompleted = ((GetExamStatusByNameCompletedEventHandler)(System.Delegate.Remove(this.getExamStatusByNameCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetRequestTableCompletedEventHandler GetRequestTableCompleted {
            add {
                this.getRequestTableCompleted = ((GetRequestTableCompletedEventHandler)(System.Delegate.Combine(this.getRequestTableCompleted, value)));
            }
            remove {
                // Remove matches by delegate equality, meaning the same method on the same target
                // object; the same method bound to a different instance does not match.
                this.getRequestTableCompleted = ((GetRequestTableCompletedEventHandler)(System.Delegate.Remove(this.getRequestTableCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetExamedTableByMoreCompletedEventHandler GetExamedTableByMoreCompleted {
            add {
                // The accessor body runs once per +=; attaching three handlers one at a time calls
                // Combine three times, and the list grows to 1, then 2, then 3 entries.
                this.getExamedTableByMoreCompleted = ((GetExamedTableByMoreCompletedEventHandler)(System.Delegate.Combine(this.getExamedTableByMoreCompleted, value)));
            }
            remove {
                // Passing null to -= does nothing: Delegate.Remove(member, null) returns the
                // member unchanged.
                this.getExamedTableByMoreCompleted = ((GetExamedTableByMoreCompletedEventHandler)(System.Delegate.Remove(this.getExamedTableByMoreCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetExamedTableByExamIDCompletedEventHandler GetExamedTableByExamIDCompleted {
            add {
                this.getExamedTableByExamIDCompleted = ((GetExamedTableByExamIDCompletedEventHandler)(System.Delegate.Combine(this.getExamedTableByExamIDCompleted, value)));
            }
            remove {
                // After a removal the remaining entries keep their order: from A, B, C, removing B
                // leaves A, C.
                this.getExamedTableByExamIDCompleted = ((GetExamedTableByExamIDCompletedEventHandler)(System.Delegate.Remove(this.getExamedTableByExamIDCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetPatientInfoAndExamTableCompletedEventHandler GetPatientInfoAndExamTableCompleted {
            add {
                // The event type fixes value to this handler type, so Combine never mixes delegate
                // types and cannot throw for a type mismatch.
                this.getPatientInfoAndExamTableCompleted = ((GetPatientInfoAndExamTableCompletedEventHandler)(System.Delegate.Combine(this.getPatientInfoAndExamTableCompleted, value)));
            }
            remove {
                // Unsubscribing a handler more times than it was attached does no harm: the extra
                // -= calls find no match and leave the list unchanged.
                this.getPatientInfoAndExamTableCompleted = ((GetPatientInfoAndExamTableCompletedEventHandler)(System.Delegate.Remove(this.getPatientInfoAndExamTableCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetRetrieveTableCompletedEventHandler GetRetrieveTableCompleted {
            add {
                // The result of Combine is assigned back in the same statement; without the
                // assignment the new handler would be dropped, since Combine does not change its
                // arguments.
                this.getRetrieveTableCompleted = ((GetRetrieveTableCompletedEventHandler)(System.Delegate.Combine(this.getRetrieveTableCompleted, value)));
            }
            remove {
                // The same holds here: without storing the result of Remove, the handler would
                // stay subscribed.
                this.getRetrieveTableCompleted = ((GetRetrieveTableCompletedEventHandler)(System.Delegate.Remove(this.getRetrieveTableCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetExamDataByPatientIdCompletedEventHandler GetExamDataByPatientIdCompleted {
            add {
                // With one handler attached the member is a single-cast delegate; a second +=
                // turns it into a two-entry invocation list.
                this.getExamDataByPatientIdCompleted = ((GetExamDataByPatientIdCompletedEventHandler)(System.Delegate.Combine(this.getExamDataByPatientIdCompleted, value)));
            }
            remove {
                // Removing B from the two-entry list A, B leaves a delegate equal to A alone, not
                // null.
                this.getExamDataByPatientIdCompleted = ((GetExamDataByPatientIdCompletedEventHandler)(System.Delegate.Remove(this.getExamDataByPatientIdCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetPatientInfoCompletedEventHandler GetPatientInfoCompleted {
            add {
                // This list is separate from the one behind PatientInfoCompleted despite the
                // similar names; attaching to one does not attach to the other.
                this.getPatientInfoCompleted = ((GetPatientInfoCompletedEventHandler)(System.Delegate.Combine(this.getPatientInfoCompleted, value)));
            }
            remove {
                // When -= empties the list, the member returns to the same null state it had
                // before any subscription.
                this.getPatientInfoCompleted = ((GetPatientInfoCompletedEventHandler)(System.Delegate.Remove(this.getPatientInfoCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetPatientInfoExamCountCompletedEventHandler GetPatientInfoExamCountCompleted {
            add {
                // A lambda attached here can only be detached by passing the same delegate
                // instance, so a separately written lambda with the same body is not guaranteed to
                // match on -=.
                this.getPatientInfoExamCountCompleted = ((GetPatientInfoExamCountCompletedEventHandler)(System.Delegate.Combine(this.getPatientInfoExamCountCompleted, value)));
            }
            remove {
                this.getPatientInfoExamCountCompleted = ((GetPatientInfoExamCountCompletedEventHandler)(System.Delegate.Remove(this.getPatientInfoExamCountCompleted, value)));
            }
        }

        /// <remarks/>
        public event PatientInfoCompletedEventHandler PatientInfoCompleted {
            add {
                // value is the right-hand side of +=; for example, PatientInfoCompleted += h
                // passes h here, and Combine appends it to patientInfoCompleted.
                this.patientInfoCompleted = ((PatientInfoCompletedEventHandler)(System.Delegate.Combine(this.patientInfoCompleted, value)));
            }
            remove {
                this.patientInfoCompleted = ((PatientInfoCompletedEventHandler)(System.Delegate.Remove(this.patientInfoCompleted, value)));
            }
        }

        /// <remarks/>
        public event PatientInfoAdvancedSearchCompletedEventHandler PatientInfoAdvancedSearchCompleted {
            add {
                // Duplicates survive across separate calls: attaching A, then B, then A stores A,
                // B, A, and a raise calls A twice.
                this.patientInfoAdvancedSearchCompleted = ((PatientInfoAdvancedSearchCompletedEventHandler)(System.Delegate.Combine(this.patientInfoAdvancedSearchCompleted, value)));
            }
            remove {
                this.patientInfoAdvancedSearchCompleted = ((PatientInfoAdvancedSearchCompletedEventHandler)(System.Delegate.Remove(this.patientInfoAdvancedSearchCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetPatientInfoCountCompletedEventHandler GetPatientInfoCountCompleted {
            add {
                // The stored list holds its handlers strongly, so a subscriber object stays
                // reachable while its handler remains attached; -= releases that reference.
                this.getPatientInfoCountCompleted = ((GetPatientInfoCountCompletedEventHandler)(System.Delegate.Combine(this.getPatientInfoCountCompleted, value)));
            }
            remove {
                this.getPatientInfoCountCompleted = ((GetPatientInfoCountCompletedEventHandler)(System.Delegate.Remove(this.getPatientInfoCountCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetExamInfoByPatientIDCompletedEventHandler GetExamInfoByPatientIDCompleted {
            add {
                // The accessor makes no checks of its own, so its behavior for null, duplicate or
                // repeated values comes entirely from Delegate.Combine.
                this.getExamInfoByPatientIDCompleted = ((GetExamInfoByPatientIDCompletedEventHandler)(System.Delegate.Combine(this.getExamInfoByPatientIDCompleted, value)));
            }
            remove {
                this.getExamInfoByPatientIDCompleted = ((GetExamInfoByPatientIDCompletedEventHandler)(System.Delegate.Remove(this.getExamInfoByPatientIDCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetPatientInfoExamCountByMoreCompletedEventHandler GetPatientInfoExamCountByMoreCompleted {
            add {
                // Counting example: two += of A followed by one -= of A leave a single A, so a
                // raise calls A once.
                this.getPatientInfoExamCountByMoreCompleted = ((GetPatientInfoExamCountByMoreCompletedEventHandler)(System.Delegate.Combine(this.getPatientInfoExamCountByMoreCompleted, value)));
            }
            remove {
                this.getPatientInfoExamCountByMoreCompleted = ((GetPatientInfoExamCountByMoreCompletedEventHandler)(System.Delegate.Remove(this.getPatientInfoExamCountByMoreCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetExamedTableCountCompletedEventHandler GetExamedTableCountCompleted {
            add {
                // With the list A, B, A, B, removing the run A+B drops the last pair and leaves A,
                // B.
                this.getExamedTableCountCompleted = ((GetExamedTableCountCompletedEventHandler)(System.Delegate.Combine(this.getExamedTableCountCompleted, value)));
            }
            remove {
                this.getExamedTableCountCompleted = ((GetExamedTableCountCompletedEventHandler)(System.Delegate.Remove(this.getExamedTableCountCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetViewPatientinfoExammasterByExamIdCompletedEventHandler GetViewPatientinfoExammasterByExamIdCompleted {
            add {
                this.getViewPatientinfoExammasterByExamIdCompleted = ((GetViewPatientinfoExammasterByExamIdCompletedEventHandler)(System.Delegate.Combine(this.getViewPatientinfoExammasterByExamIdCompleted, value)));
            }
            remove {
                this.getViewPatientinfoExammasterByExamIdCompleted = ((GetViewPatientinfoExammasterByExamIdCompletedEventHandler)(System.Delegate.Remove(this.getViewPatientinfoExammasterByExamIdCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetRetrieveTableCountCompletedEventHandler GetRetrieveTableCountCompleted {
            add {
                // This list is kept apart from the one for GetRetrieveTableCount2Completed; a
                // handler attached here is not called through that event.
                this.getRetrieveTableCountCompleted = ((GetRetrieveTableCountCompletedEventHandler)(System.Delegate.Combine(this.getRetrieveTableCountCompleted, value)));
            }
            remove {
                this.getRetrieveTableCountCompleted = ((GetRetrieveTableCountCompletedEventHandler)(System.Delegate.Remove(this.getRetrieveTableCountCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetRetrieveTableCount2CompletedEventHandler GetRetrieveTableCount2Completed {
            add {
                // Attaching the same method to both retrieve-count events stores it once in each
                // member, and detaching it from one leaves the other subscribed.
                this.getRetrieveTableCount2Completed = ((GetRetrieveTableCount2CompletedEventHandler)(System.Delegate.Combine(this.getRetrieveTableCount2Completed, value)));
            }
            remove {
                this.getRetrieveTableCount2Completed = ((GetRetrieveTableCount2CompletedEventHandler)(System.Delegate.Remove(this.getRetrieveTableCount2Completed, value)));
            }
        }

        /// <remarks/>
        public event GetDeptListTableCompletedEventHandler GetDeptListTableCompleted {
            add {
                // As above, the first handler attached here replaces a null member with that
                // handler itself.
                this.getDeptListTableCompleted = ((GetDeptListTableCompletedEventHandler)(System.Delegate.Combine(this.getDeptListTableCompleted, value)));
            }
            remove {
                this.getDeptListTableCompleted = ((GetDeptListTableCompletedEventHandler)(System.Delegate.Remove(this.getDeptListTableCompleted, value)));
            }
        }

        /// <remarks/>
        public event GetExamIdByPatientIdCompletedEventHandler GetExamIdByPatientIdCompleted {
            add {
                // A raise goes through the list stored by this line, so a handler attached after
                // that list was copied for invocation is not called for that raise.
                this.getExamIdByPatientIdCompleted = ((GetExamIdByPatientIdCompletedEventHandler)(System.Delegate.Combine(this.getExamIdByPatientIdCompleted, value)));
            }
            remove {
                this.getExamIdByPatientIdCompleted = ((GetExamIdByPatientIdCompletedEventHandler)(System.Delegate.Remove(this.getExamIdByPatientIdCompleted, value)));
            }
        }
    }
}
