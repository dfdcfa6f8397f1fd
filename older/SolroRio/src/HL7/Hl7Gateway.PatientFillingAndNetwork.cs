/*
 * Fills HL7 v2.5 PID and PV1 segments from a patient record according to configurable field
 * mappings, builds ACK and ORR^O02 replies, and runs the socket layer that carries HL7 traffic.
 * Incoming bytes arrive through the server socket's events, lose their MLLP-style frame (start
 * byte 11, end bytes 0x1C 0x0D) and go to ParseData with the sender's IP. Replies are encoded by
 * _parser, turned into bytes with _messagEncoding, framed again and sent back by ResponseMessage.
 * When the XML parser is configured with xmlUseMllp off, buffers are taken and sent unframed
 * instead. StartNet must run before anything is sent, since both send paths check the shared
 * _serverSocket field, which StopNet clears.
 */
using SolroRio.Net;
using SolroRio.Setting;
using NHapi.Base.Model;
using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Group;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Segment;
using System;
using System.Text;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway:Gateway
    {
        #region common methods

        /// <summary>
        /// set each match value info to PatientInfo
        /// </summary>
        /// <param name="patientInfor">patient Infor</param>
        /// <param name="pid">PID segment</param>
        /// <param name="pv1">pv1 segment</param>
        private void SetPersonInforToPatient(PatInfor patientInfor, PID pid, PV1 pv1)
        {
            // Maps a patient record onto the PID and PV1 segments in place, steered by the
            // PersonInforSetting.Default mapping strings. Fixed PID fields (identifier, name,
            // alias, mother's maiden name, sex, race, religion, last update time) are written
            // directly. Every other field is handed with its mapping string to SetContentToPID or
            // SetContentToPV1. Empty strings and null nullable values are skipped, so whatever the
            // segment already held for them stays.
            PersonInforSetting pset = PersonInforSetting.Default;
            try
            {
                // With a null patient or a null PID segment nothing is written; pv1 may be null
                // and is checked field by field below.
                if (patientInfor != null && pid != null)
                {
                    // Only the first repetition of the patient identifier list gets the MPI; other
                    // repetitions are left untouched.
                    if (!string.IsNullOrEmpty(patientInfor.MPI))
                    {
                        pid.GetPatientIdentifierList(0).IDNumber.Value = patientInfor.MPI;
                    }

                    // The "SingleName" setting puts the whole Name into the surname component. Any
                    // other value splits the name into family, given and middle components, which
                    // are written even when empty.
                    if (pset.patientNameType.Equals("SingleName"))
                    {
                        pid.GetPatientName(0).FamilyName.Surname.Value = patientInfor.Name;
                    }
                    else
                    {
                        pid.GetPatientName(0).FamilyName.Surname.Value = patientInfor.FamilyName;
                        pid.GetPatientName(0).GivenName.Value = patientInfor.GivenName;
                        pid.GetPatientName(0).SecondAndFurtherGivenNamesOrInitialsThereof.Value = patientInfor.MiddleName;
                    }
                    // Alias and mother's maiden name only fill the surname component of their
                    // first repetition.
                    if (!string.IsNullOrEmpty(patientInfor.Alias))
                    {
                        pid.GetPatientAlias(0).FamilyName.Surname.Value = patientInfor.Alias;
                    }
                    if (!string.IsNullOrEmpty(patientInfor.MotherSMaidenName))
                    {
                        pid.GetMotherSMaidenName(0).FamilyName.Surname.Value = patientInfor.MotherSMaidenName;
                    }
                    // Sex, race and religion are copied as given, with no code translation; race
                    // goes to the first repetition.
                    if (!string.IsNullOrEmpty(patientInfor.Gender))
                    {
                        pid.AdministrativeSex.Value = patientInfor.Gender;
                    }

                    if (!string.IsNullOrEmpty(patientInfor.Race))
                    {
                        pid.GetRace(0).Identifier.Value = patientInfor.Race;
                    }

                    if (!string.IsNullOrEmpty(patientInfor.Religion))
                    {
                        pid.Religion.Identifier.Value = patientInfor.Religion;
                    }

                    // These location and contact fields, through date of birth, only have a PID
                    // route. When the mapping string starts with anything other than "PID", the
                    // value is dropped rather than sent to PV1.
                    if (!string.IsNullOrEmpty(patientInfor.Country))
                    {
                        if (pset.country.StartsWith("PID"))
                        {
                            SetContentToPID(patientInfor.Country, pset.country, ref pid);
                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.Address))
                    {
                        if (pset.address.StartsWith("PID"))
                        {
                            SetContentToPID(patientInfor.Address, pset.address, ref pid);
                        }
                    }

                    // PatientID goes through its mapping here, separately from the MPI written
                    // directly into the identifier list above.
                    if (!string.IsNullOrEmpty(patientInfor.PatientID))
                    {
                        if (pset.PatientID.StartsWith("PID"))
                        {
                            SetContentToPID(patientInfor.PatientID,pset.PatientID, ref pid);
                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.ZipCode))
                    {
                        if (pset.ZipCode.StartsWith("PID"))
                        {
                            SetContentToPID(patientInfor.ZipCode, pset.ZipCode, ref pid);
                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.Email))
                    {
                        if (pset.Email.StartsWith("PID"))
                        {
                            SetContentToPID(patientInfor.Email, pset.Email, ref pid);
                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.AccountNumber))
                    {
                        if (pset.AccountNumber.StartsWith("PID"))
                        {
                            SetContentToPID(patientInfor.AccountNumber, pset.AccountNumber, ref pid);
                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.PhoneOfBusiness))
                    {
                        if (pset.phoneOfBusiness.StartsWith("PID"))
                        {
                            SetContentToPID(patientInfor.PhoneOfBusiness, pset.phoneOfBusiness, ref pid);
                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.PhoneOfHome))
                    {
                        if (pset.phoneOfHome.StartsWith("PID"))
                        {
                            SetContentToPID(patientInfor.PhoneOfHome, pset.phoneOfHome, ref pid);
                        }
                    }

                    if (patientInfor.DoB.HasValue)
                    {
                        if (pset.dob.StartsWith("PID"))
                        {
                            SetContentToPID(patientInfor.DoB.Value, pset.dob, ref pid);
                        }
                    }

                    // From here on, each field goes to PV1 only when its mapping starts with "PV1"
                    // and a PV1 segment was given. In every other case, including a "PV1" mapping
                    // with pv1 null, the value and mapping are passed to SetContentToPID instead.
                    // Numbers are turned to text with ToString, so an Age of 35 is passed as "35".
                    if (patientInfor.Age.HasValue)
                    {
                        if (pset.age.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.Age.Value.ToString(), pset.age, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.Age.Value.ToString(), pset.age, ref pid);

                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.AgeUnit))
                    {
                        if (pset.ageUnit.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.AgeUnit, pset.ageUnit, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.AgeUnit, pset.ageUnit, ref pid);

                        }
                    }
                    if (patientInfor.Weight.HasValue)
                    {
                        if (pset.weight.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.Weight.Value.ToString(), pset.weight, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.Weight.Value.ToString(), pset.weight, ref pid);

                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.WeightUnit))
                    {
                        if (pset.weightUnit.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.WeightUnit, pset.weightUnit, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.WeightUnit, pset.weightUnit, ref pid);

                        }
                    }

                    if (patientInfor.Height.HasValue)
                    {
                        if (pset.height.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.Height.Value.ToString(), pset.height, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.Height.Value.ToString(), pset.height, ref pid);

                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.HeightUnit))
                    {
                        if (pset.heightUnit.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.HeightUnit, pset.heightUnit, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.HeightUnit, pset.heightUnit, ref pid);

                        }
                    }
                    // Time values are passed without conversion to text, so the called setter
                    // decides how they are written.
                    if(patientInfor.InHospitalDataAsTime.HasValue)
                    {
                        if (pset.InHospitalDataAsTime.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.InHospitalDataAsTime.Value, pset.InHospitalDataAsTime, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.InHospitalDataAsTime.Value,pset.InHospitalDataAsTime, ref pid);

                        }
                    }

                    if (patientInfor.Edc.HasValue)
                    {
                        if (pset.edc.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.Edc.Value, pset.edc, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.Edc.Value, pset.edc, ref pid);

                        }
                    }

                    if (patientInfor.Fetationtimes.HasValue)
                    {
                        if (pset.fetatime.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.Fetationtimes.Value.ToString(), pset.fetatime, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.Fetationtimes.Value.ToString(),pset.fetatime, ref pid);

                        }
                    }
                    if (patientInfor.Labortimes.HasValue)
                    {
                        if (pset.labortime.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.Labortimes.Value.ToString(), pset.labortime, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.Labortimes.Value.ToString(), pset.labortime, ref pid);

                        }
                    }
                    if (patientInfor.GesWeek.HasValue)
                    {
                        if (pset.gesweek.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.GesWeek.Value.ToString(), pset.gesweek, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.GesWeek.Value.ToString(), pset.gesweek, ref pid);

                        }
                    }
                    if (patientInfor.GesDay.HasValue)
                    {
                        if (pset.gesday.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.GesDay.Value.ToString(), pset.gesday, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.GesDay.Value.ToString(), pset.gesday, ref pid);

                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.InhospId))
                    {
                        if (pset.hospitalId.StartsWith("PV1")&&pv1!=null)
                        {
                            SetContentToPV1(patientInfor.InhospId,pset.hospitalId,ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.InhospId, pset.hospitalId, ref pid);

                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.ClinicId))
                    {
                        if (pset.clinicId.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.ClinicId, pset.clinicId, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.ClinicId, pset.clinicId, ref pid);

                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.Region))
                    {
                        if (pset.region.StartsWith("PV1")&&pv1!=null)
                        {
                            SetContentToPV1(patientInfor.Region,pset.region,ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.Region, pset.region, ref pid);

                        }
                    }
                    if (!string.IsNullOrEmpty(patientInfor.RoomNo))
                    {
                        if (pset.room.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.RoomNo, pset.room, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.RoomNo, pset.room, ref pid);

                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.BedNo))
                    {
                        if (pset.bedNo.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.BedNo, pset.bedNo, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.BedNo, pset.bedNo,ref pid);

                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.Floor))
                    {
                        if (pset.floor.StartsWith("PV1")&&pv1!=null)
                        {
                            SetContentToPV1(patientInfor.Floor, pset.floor, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.Floor, pset.floor, ref pid);

                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.PatientHistory))
                    {
                        if (pset.patienthistory.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.PatientHistory, pset.patienthistory, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.PatientHistory, pset.patienthistory, ref pid);

                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.DruggeryHistory))
                    {

                        if (pset.DruggeryHistiry.StartsWith("PV1")&&pv1!=null)
                        {
                            SetContentToPV1(patientInfor.DruggeryHistory,pset.DruggeryHistiry,ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.DruggeryHistory, pset.DruggeryHistiry, ref pid);

                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.AssayResult))
                    {
                        if (pset.AssayResult.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.AssayResult, pset.AssayResult, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.AssayResult, pset.AssayResult, ref pid);

                        }
                    }
                    // Symptom and remark are the only fields whose mapping is first checked for
                    // being non-empty. An empty mapping string therefore leaves these two values
                    // out entirely instead of passing them on.
                    if (!string.IsNullOrEmpty(patientInfor.Symptom))
                    {
                        if (pset.symptom.Length>0)
                        {
                            if (pset.symptom.StartsWith("PV1") && pv1 != null)
                            {
                                SetContentToPV1(patientInfor.Symptom, pset.symptom, ref pv1);
                            }
                            else
                            {
                                SetContentToPID(patientInfor.Symptom, pset.symptom, ref pid);

                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(patientInfor.PayType))
                    {
                        if(pset.PayType.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.PayType,pset.PayType,ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.PayType,pset.PayType,ref pid);

                        }
                    }

                    if (!string.IsNullOrEmpty(patientInfor.PatientStatus))
                    {
                        if (pset.PatientStatus.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.PatientStatus,pset.PatientStatus,ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.PatientStatus, pset.PatientStatus, ref pid);

                        }
                    }
                    if (!string.IsNullOrEmpty(patientInfor.PatientOrigin))
                    {
                      
                            if (pset.PatientOrigin.StartsWith("PV1") && pv1 != null)
                            {
                                SetContentToPV1(patientInfor.PatientOrigin, pset.PatientOrigin, ref pv1);
                            }
                            else
                            {
                                SetContentToPID(patientInfor.PatientOrigin, pset.PatientOrigin, ref pid);

                            }
                    }
                    if (!string.IsNullOrEmpty(patientInfor.PatientType))
                    {
                        if (pset.PatientType.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.PatientType, pset.PatientType, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.PatientType, pset.PatientType, ref pid);
                        }
                    }
                    // ToString is called on the nullable itself; since HasValue was checked, it
                    // yields "True" or "False".
                    if (patientInfor.IsUsedPacemaker.HasValue)
                    {
                        if (pset.IsUsedPacemaker.StartsWith("PV1") && pv1 != null)
                        {
                            SetContentToPV1(patientInfor.IsUsedPacemaker.ToString(), pset.IsUsedPacemaker, ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.IsUsedPacemaker.ToString(), pset.IsUsedPacemaker, ref pid);

                        }
                    }
                    if (!string.IsNullOrEmpty(patientInfor.OhterDiagnose))
                    {
                        if(pset.OhterDiagnose.StartsWith("PV1")&&pv1!=null)
                        {
                            SetContentToPV1(patientInfor.OhterDiagnose,pset.OhterDiagnose,ref pv1);
                        }
                        else
                        {
                            SetContentToPID(patientInfor.OhterDiagnose,pset.OhterDiagnose,ref pid);

                        }
                    }
                    if (!string.IsNullOrEmpty(patientInfor.Remark))
                    {
                        if (pset.remark.Length>0)
                        {
                            if (pset.remark.StartsWith("PV1") && pv1 != null)
                            {
                                SetContentToPV1(patientInfor.Remark, pset.remark, ref pv1);
                            }
                            else
                            {
                                SetContentToPID(patientInfor.Remark, pset.remark, ref pid);

                            }
                        }
                    }

                    // The last update time is written directly into PID at second precision,
                    // independent of any mapping.
                    if (patientInfor.LastUpdateTime.HasValue)
                    {
                        pid.LastUpdateDateTime.Time.SetLongDateWithSecond(patientInfor.LastUpdateTime.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from any step ends the mapping there. Fields already written stay
                // in the segments, later ones are left out, and only the message is logged, not
                // the stack trace.
                _logger.logger.Error(ex.Message.ToString());
            }
            
        }
        /// <summary>
        /// Builds and sends an ACK reply. messageName fills the trigger event, while the structure
        /// is fixed to "ACK"; the remaining MSH content comes from SetContentInforToMSH. MSA
        /// carries the code and text for ackType and echoes messageControlId, so the reply can be
        /// matched to its request. The message is encoded with _parser, turned into bytes with
        /// _messagEncoding and sent to destInfor through ResponseMessage, whose result is returned.
        /// </summary>
        private bool SendAckMessage(string destInfor, string messageControlId, string messageName, AcknownledgemenType ackType,string version)
        {
            ACK ack = new ACK();
            ack.MSH.MessageType.TriggerEvent.Value = messageName;
            ack.MSH.MessageType.MessageStructure.Value = "ACK";
            SetContentInforToMSH(ack.MSH, version,true);
            ack.MSA.AcknowledgmentCode.Value = GetACKCode(ackType);
            ack.MSA.TextMessage.Value = GetACKTextMessage(ackType);
            ack.MSA.MessageControlID.Value = messageControlId;
            return ResponseMessage(_messagEncoding.GetBytes(_parser.Encode(ack)), destInfor);
        }

        /// <summary>
        /// Builds and sends an ORR^O02 order reply along the same encode-and-respond path as
        /// SendAckMessage. Order control is "OK" only for Accept; Reject and Error both give "UA".
        /// Each GetORDER() call addresses the same first ORDER repetition, so the order control and
        /// the filler order number end up in one ORC segment.
        /// </summary>
        private bool SendOrrMessage(string destInfor, string messageControlId, AcknownledgemenType ackType, string OrderNumber, string version)
        {
            ORR_O02 orr = new ORR_O02();
            SetContentInforToMSH(orr.MSH, version, true);
            orr.MSA.AcknowledgmentCode.Value = GetACKCode(ackType);
            orr.MSA.TextMessage.Value = GetACKTextMessage(ackType);
            if (ackType.Equals(AcknownledgemenType.Accept))
            {
                orr.RESPONSE.GetORDER().ORC.OrderControl.Value = "OK";
            }
            else
            {
                orr.RESPONSE.GetORDER().ORC.OrderControl.Value = "UA";
            }
            orr.RESPONSE.GetORDER().ORC.FillerOrderNumber.EntityIdentifier.Value = OrderNumber;
            orr.MSA.MessageControlID.Value = messageControlId;
            return ResponseMessage(_messagEncoding.GetBytes(_parser.Encode(orr)), destInfor);
        }

        /// <summary>
        /// Maps the acknowledgement type to the MSA acknowledgment code: Accept gives "AA", Reject
        /// "AR" and Error "AE". Any other value returns an empty string.
        /// </summary>
        public string GetACKCode(AcknownledgemenType ackType)
        {
            string ackCode = "";
            switch (ackType)
            {
                case AcknownledgemenType.Accept:
                    ackCode = "AA";
                    break;
                case AcknownledgemenType.Reject:
                    ackCode = "AR";
                    break;
                case AcknownledgemenType.Error:
                    ackCode = "AE";
                    break;
            }
            return ackCode;
        }
        /// <summary>
        /// Gives the MSA text matching GetACKCode's cases, so Reject pairs "AR" with "Message type
        /// not supported". A value outside the three cases yields an empty string.
        /// </summary>
        public string GetACKTextMessage(AcknownledgemenType ackType)
        {
            string messageCode = "";
            switch (ackType)
            {
                case AcknownledgemenType.Accept:
                    messageCode = "Message parse success";
                    break;
                case AcknownledgemenType.Reject:
                    messageCode = "Message type not supported";
                    break;
                case AcknownledgemenType.Error:
                    messageCode = "Incorrect message syntax";
                    break;
                default:
                    break;
            }
            return messageCode;
        }

        #endregion

        #region network

        /// <summary>
        /// start socket listen
        /// </summary>
        /// <returns>result</returns>
        private bool StartNet()
        {
            // Creates the server socket on the first call and wires its events only then, so a
            // restart reuses the same object without adding the handlers a second time. On a
            // restart, the existing connections are closed first. Returns true even when an
            // exception was logged; start failures that the socket raises through
            // OnServerStartFail are reported by that handler.
            try
            {
                if (_serverSocket == null)
                {
                    _serverSocket = new ServerSocket(ServerSocket.ServiceName.Other);
                    _serverSocket.OnSoceketConnect += _serverSocket_OnSoceketConnect;
                    _serverSocket.OnCmdResponse += _serverSocket_OnCmdResponse;
                    _serverSocket.OnSoceketDisConnect += _serverSocket_OnSoceketDisConnect;
                    _serverSocket.OnServerStartFail += _serverSocket_OnServerStartFail;
                }
                else
                {
                    _serverSocket.StopAllConnects();
                }
                // The packet flag is the start byte 11 (0x0B) with end bytes 0x1C 0x0D. This is
                // the same frame that the receive handlers strip and that SendMessage and
                // ResponseMessage add.
                _serverSocket.SetHL7PacketFlag(11, new Byte[] { 0x1C, 0x0D });
                // Listens on the configured local port; received data then reaches the event
                // handlers wired above.
                _serverSocket.OpenServerListening(_config.LocalPort);            
            }
            catch (Exception ex)
            {
                _logger.logger.Error(string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }
            return true;
        }

        /// <summary>
        /// Logs the socket's failure text and raises SendError as a gateway error carrying
        /// "NetStartError", so the failed start is reported beyond the log.
        /// </summary>
        void _serverSocket_OnServerStartFail(string msg)
        {
            _logger.logger.Error(string.Format("{0}", msg));
            SendError(ErrorType.GatewayError, "", "NetStartError");
        }
        /// <summary>
        /// stop socket net
        /// </summary>
        /// <returns>result</returns>
        private bool StopNet()
        {
            // Closes all connections and drops the socket reference. The next StartNet then builds
            // a new socket and subscribes the handlers again; until then, SendMessage returns
            // false and ResponseMessage sends nothing. Always returns true.
            try
            {
                if (_serverSocket != null)
                {
                    _serverSocket.StopAllConnects();
                }
                _serverSocket = null;
            }
            catch (Exception ex)
            {
                _logger.logger.Error(string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }
            return true;
        }

        #region socket inherit method

        /// <summary>
        /// Handles data arriving on a new connection. With the XML parser and xmlUseMllp off, the
        /// whole buffer is decoded as one message. Otherwise the buffer must be longer than 3 bytes
        /// and carry the frame, and only the bytes inside the frame are decoded and handed to
        /// ParseData together with the client IP.
        /// </summary>
        void _serverSocket_OnSoceketConnect(DataInfo rcvData)
        {
            try
            {
                _logger.logger.Info(string.Format("start new connection:{0}", rcvData.ClientIP));
                String requestDecodeString;
                // The same XML-without-MLLP test appears in every receive and send path, so both
                // directions switch between framed and unframed together.
                if (_config.parserType == ParserType.XML &&AppSettings.Default.xmlUseMllp==false)
                {
                    requestDecodeString = _messagEncoding.GetString(rcvData.Original_Buff);
                    ParseData(rcvData.ClientIP, requestDecodeString);
                }
                else
                {
                    _logger.logger.Debug(string.Format("Recive Data is:\n {0}", _messagEncoding.GetString(rcvData.Original_Buff)));
                    if (rcvData.Original_Buff != null && rcvData.Original_Buff.Length > 3)
                    {
                        // A frame needs 11 as its first byte and 28, 13 as its last two. For a
                        // 10-byte buffer [11, seven payload bytes, 28, 13], decoding starts at
                        // index 1 with length 10 - 3 = 7. A buffer that is long enough but not
                        // framed is dropped without a log entry.
                        if (rcvData.Original_Buff[0] == 11 && rcvData.Original_Buff[rcvData.Original_Buff.Length - 2] == 28 && rcvData.Original_Buff[rcvData.Original_Buff.Length - 1] == 13)
                        {
                             requestDecodeString = _messagEncoding.GetString(rcvData.Original_Buff, 1, rcvData.Original_Buff.Length - 3);
                             ParseData(rcvData.ClientIP, requestDecodeString);
                            _logger.logger.Debug(string.Format("Decode sting is：\n{0}", requestDecodeString));
                        }
                    }
                    else
                    {
                        // Buffers of 3 bytes or fewer cannot hold a start byte, two end bytes and
                        // any payload, so they are only logged.
                        _logger.logger.Debug(string.Format("not enough data,data length is:{0}",rcvData.Original_Buff.Length));
                    }

                }
            }
            catch (Exception ex)
            {
                _logger.logger.Error(string.Format("{0}\n{1}", ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles results delivered through OnCmdResponse. ResultCode 1 is reported as a send
        /// failure through SendError, when it has subscribers. Any other result that carries a
        /// buffer is decoded like a new-connection message and passed to ParseData.
        /// </summary>
        void _serverSocket_OnCmdResponse(DataInfo rcvData)
        {

            if (rcvData != null)
            {
                if (rcvData.ResultCode == 1)
                {
                    if (SendError != null)
                    {
                        SendError(ErrorType.SendFailed, "", "Send Message Error");
                    }
                }
                else if (rcvData != null && rcvData.Original_Buff != null)
                {
                    // This debug line always decodes the buffer as UTF-8, whatever _messagEncoding
                    // is, so the logged text may differ from what ParseData receives.
                    _logger.logger.Debug("Recieved new request:{0},buffer length{1},buffer length{2}", rcvData.ClientIP,rcvData.Original_Buff.Length, Encoding.UTF8.GetString(rcvData.Original_Buff));
                    string requestDecodeString;
                    if (_config.parserType == ParserType.XML && AppSettings.Default.xmlUseMllp == false)
                    {
                        requestDecodeString = _messagEncoding.GetString(rcvData.Original_Buff);
                        ParseData(rcvData.ClientIP, requestDecodeString);
                    }
                    else
                    {
                        // Applies the same frame rule as the connect handler in one condition.
                        // Here, a short or unframed buffer is ignored without any log entry.
                        if (rcvData.Original_Buff.Length > 3 && rcvData.Original_Buff[0] == 11 && rcvData.Original_Buff[rcvData.Original_Buff.Length - 2] == 28 && rcvData.Original_Buff[rcvData.Original_Buff.Length - 1] == 13)
                        {
                            requestDecodeString = _messagEncoding.GetString(rcvData.Original_Buff, 1, rcvData.Original_Buff.Length - 3);
                            _logger.logger.Debug(string.Format("Decode Data\n{0}", requestDecodeString));
                            ParseData(rcvData.ClientIP, requestDecodeString);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends an outgoing message to the configured server IP and port over a new connection. It
        /// returns false and sends nothing when the data is null or the network has not been
        /// started. Otherwise it returns true once the send call is issued; the outcome of that
        /// call is not inspected here.
        /// </summary>
        bool SendMessage(byte[] messageData)
        {
            if (messageData != null && _serverSocket != null)
            {
                if (_config.parserType == ParserType.XML && AppSettings.Default.xmlUseMllp == false)
                {
                    _serverSocket.SendCMDgetData_newConnect(_config.serverIP, _config.serverPort, messageData);
                }
                else
                {
                    // Wraps the payload in the frame by copying it one byte to the right. For a
                    // 5-byte message, the 8-byte result is [11, m0..m4, 0x1C, 0x0D].
                    byte[] dataTemp = new byte[messageData.Length + 3];
                    dataTemp[0] = 11;
                    for (int i = 0; i < messageData.Length; i++)
                    {
                        dataTemp[i + 1] = messageData[i];
                    }
                    dataTemp[dataTemp.Length - 2] = 0x1C;
                    dataTemp[dataTemp.Length - 1] = 0x0D;

                    _serverSocket.SendCMDgetData_newConnect(_config.serverIP, _config.serverPort, dataTemp);
                }
                return true; 
            }
            else
                return false;
        }

        /// <summary>
        /// Sends a reply to destInfor through SendCmdFixIPmachine_SelfConnect; the reply is framed
        /// unless the XML parser runs with xmlUseMllp off. It returns true in every case, including
        /// when no socket exists and nothing is sent, so SendAckMessage and SendOrrMessage also
        /// report true.
        /// </summary>
        bool ResponseMessage(byte[] messageData,string destInfor)
        {
            if (_config.parserType == ParserType.XML && AppSettings.Default.xmlUseMllp == false)
            {
                if (_serverSocket != null)
                {
                    _serverSocket.SendCmdFixIPmachine_SelfConnect(destInfor,messageData );
                }
            }
            else
            {
                // Uses the same framing as SendMessage: n payload bytes become n + 3 bytes, with
                // 11 in front and 0x1C 0x0D at the end.
                byte[] dataTemp = new byte[messageData.Length + 3];
                dataTemp[0] = 11;
                for (int i = 0; i < messageData.Length; i++)
                {
                    dataTemp[i + 1] = messageData[i];
                }
                dataTemp[dataTemp.Length - 2] = 0x1C;
                dataTemp[dataTemp.Length - 1] = 0x0D;
                if (_serverSocket != null)
                {
                    _serverSocket.SendCmdFixIPmachine_SelfConnect(destInfor, dataTemp );
                }
            }
            return true;
        }
        /// <summary>
        /// A disconnect triggers no action: the IP is ignored and nothing is logged.
        /// </summary>
        void _serverSocket_OnSoceketDisConnect(string socketIP)
        {

        }
        #endregion
        #endregion
    }
}
