/*
 * Copies the contents of parsed HL7 v2.5 segments, read through NHapi, into the gateway's own
 * parameter objects, and builds one outgoing patient-identifier query. A QPD segment fills a
 * QueryParameter, OBR and OBX segments fill a ReportRequest and a ReportResult, and ORC and OBR
 * together with PID and PV1 fill an AppointInfor. Which field feeds which property is set by
 * position strings in QuerySetting.Default, ReportSetting.Default and AppointSetting.Default,
 * resolved by the shared lookup helpers. The parsing methods return bool and log through logger,
 * and most catch their own exceptions, so a failed parse can leave the target object partly
 * filled. SendQBP_Q23 builds a query from a QueryCondition, records it in queryList, encodes it
 * with the shared parser and sends it.
 */
using SolroRio.ParameterDefine;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V25.Datatype;
using NHapi.Model.V25.Group;
using NHapi.Model.V25.Message;
using NHapi.Model.V25.Segment;
using System;
using System.Collections.Generic;
using System.Text;

namespace SolroRio.HL7
{
    public partial class Hl7Gateway : Gateway
    {
        /// <summary>
        /// Fills queryParameter from a QPD segment. Fixed fields are read directly, and the
        /// positions named in QuerySetting.Default are read through GetContentFromSegment. Returns
        /// false for a null segment, for any device or parameter class entry that fails to convert,
        /// or when an exception is thrown. Values assigned before the failure stay on
        /// queryParameter, so a false result can leave it half-filled.
        /// </summary>
        private bool ParseQPDSegmentInfo(QPD qpd, QueryParameter queryParameter)
        {
            // create default parse setting
            QuerySetting ps = QuerySetting.Default;
            // The try covers every step, so any NHapi or conversion exception is logged and turned
            // into a false result instead of reaching the caller.
            try
            {
                if (qpd == null)
                {
                    return false;
                }
                if (qpd.MessageQueryName != null)
                {
                    // Only non-empty values overwrite, so whatever queryParameter already holds
                    // survives an empty field; the same rule applies to every field copied in this
                    // method.
                    if (!string.IsNullOrEmpty(qpd.MessageQueryName.Identifier.Value))
                    {
                        queryParameter.MessageQueryName.Id = qpd.MessageQueryName.Identifier.Value;
                    }
                    if (!string.IsNullOrEmpty(qpd.MessageQueryName.Text.Value))
                    {
                        queryParameter.MessageQueryName.Test = qpd.MessageQueryName.Text.Value;
                    }
                }
                if (!string.IsNullOrEmpty(qpd.QueryTag.Value))
                {
                    queryParameter.QueryTag = qpd.QueryTag.Value;
                }
                // Only the first repetition of the user-parameters field is read; further
                // repetitions are ignored here.
                if (qpd.UserParametersInsuccessivefieldsRepetitionsUsed > 0)
                {
                    Varies pSegment = qpd.UserParametersInsuccessivefields(0);
                    if (pSegment.Data != null)
                    {
                        // The field arrives as an untyped Varies, so its data is copied component
                        // by component into a CX created on the same message. Storing the CX back
                        // lets GetContentFromField read it as CX components. This changes the
                        // parsed qpd in place.
                        CX cx = new CX(pSegment.Message);
                        CopyFieldData(pSegment.Data, cx);
                        pSegment.Data = cx;
                        List<string> itemValues = GetContentFromField(pSegment);
                        if (itemValues.Count > 0)
                        {
                            // The first value extracted becomes the patient id; an empty list
                            // leaves PatientId as it was.
                            queryParameter.PatientId = itemValues[0];
                        }
                    }
                }
                if (!string.IsNullOrEmpty(qpd.ActionCode.Value))
                {
                    queryParameter.ActionCode = qpd.ActionCode.Value;
                }
                if (qpd.PatientLocation != null)
                {
                    if (!string.IsNullOrEmpty(qpd.PatientLocation.Bed.Value))
                    {
                        queryParameter.PatientLocation.BedNo = qpd.PatientLocation.Bed.Value;
                    }
                    if (!string.IsNullOrEmpty(qpd.PatientLocation.Floor.Value))
                    {
                        queryParameter.PatientLocation.Floor = qpd.PatientLocation.Floor.Value;
                    }
                    if (!string.IsNullOrEmpty(qpd.PatientLocation.Room.Value))
                    {
                        queryParameter.PatientLocation.RoomNo = qpd.PatientLocation.Room.Value;
                    }
                    if (!string.IsNullOrEmpty(qpd.PatientLocation.Building.Value))
                    {
                        // The building component of the location is stored as Region.
                        queryParameter.PatientLocation.Region = qpd.PatientLocation.Building.Value;
                    }
                }
                // The DeviceClass setting chooses the source field: "QPD-6" reads the device class
                // repetitions, "QPD-7" reads the parameter class repetitions, and any other value
                // reads nothing. For example, with "QPD-7" and two repetitions, two ObservationID
                // entries are appended to queryParameter.DeviceClass.
                if (!string.IsNullOrEmpty(ps.DeviceClass))
                {
                    if (ps.DeviceClass.Equals("QPD-6"))
                    {
                        if (qpd.DeviceClassRepetitionsUsed > 0)
                        {
                            for (int i = 0; i < qpd.DeviceClassRepetitionsUsed; i++)
                            {
                                // The first repetition that fails to convert ends the whole parse
                                // with false; entries appended before it remain in the list.
                                if (!GetDataClassFormCESegment(qpd.GetDeviceClass(i), queryParameter.DeviceClass))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    else if (ps.DeviceClass.Equals("QPD-7"))
                    {
                        if (qpd.ParameterClassRepetitionsUsed > 0)
                        {
                            for (int i = 0; i < qpd.ParameterClassRepetitionsUsed; i++)
                            {
                                if (!GetDataClassFormCESegment(qpd.ParameterClass(i), queryParameter.DeviceClass))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                // ParameterClass uses the same choice of source field. Both settings may name the
                // same field, in which case the same entries are appended to both lists.
                if (!string.IsNullOrEmpty(ps.ParameterClass))
                {
                    if (ps.ParameterClass.Equals("QPD-6"))
                    {
                        if (qpd.DeviceClassRepetitionsUsed > 0)
                        {
                            for (int i = 0; i < qpd.DeviceClassRepetitionsUsed; i++)
                            {
                                if (!GetDataClassFormCESegment(qpd.GetDeviceClass(i), queryParameter.ParameterClass))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    else if (ps.ParameterClass.Equals("QPD-7"))
                    {
                        if (qpd.ParameterClassRepetitionsUsed > 0)
                        {
                            for (int i = 0; i < qpd.ParameterClassRepetitionsUsed; i++)
                            {
                                if (!GetDataClassFormCESegment(qpd.ParameterClass(i), queryParameter.ParameterClass))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                // content is reused by every lookup below, and each branch assigns it before
                // testing it, so no value carries over from an earlier branch.
                object content;
                if (!string.IsNullOrEmpty(ps.StartTime))
                {
                    content = GetContentFromSegment(qpd, ps.StartTime);
                    if (content != null)
                    {
                        // Time values go through DataExchangeToDataTimeFormString; the "as string"
                        // cast hands it null when the lookup returns something other than a
                        // string.
                        queryParameter.StartDateTime = DataExchangeToDataTimeFormString(content as string);
                    }
                }
                if (!string.IsNullOrEmpty(ps.EndTime))
                {
                    content = GetContentFromSegment(qpd, ps.EndTime);
                    if (content != null)
                    {
                        queryParameter.EndDateTime = DataExchangeToDataTimeFormString(content as string);
                    }
                }
                if (!string.IsNullOrEmpty(ps.Interval))
                {
                    content = GetContentFromSegment(qpd, ps.Interval);
                    if (content != null)
                    {
                        // Interval, DeviceStatus and DeviceSettings are stored as the lookup
                        // returns them; a non-string result becomes null through the cast.
                        queryParameter.Interval = content as string;
                    }
                }
                if (!string.IsNullOrEmpty(ps.DeviceStatus))
                {
                    content = GetContentFromSegment(qpd, ps.DeviceStatus);
                    if (content != null)
                    {
                        queryParameter.DeviceStatus = content as string;
                    }
                }
                if (!string.IsNullOrEmpty(ps.DeviceSettings))
                {
                    content = GetContentFromSegment(qpd, ps.DeviceSettings);
                    if (content != null)
                    {
                        queryParameter.DeviceSettings = content as string;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the stack trace.
                logger.DataLog(GatewayLogLevels.errError, string.Format("Parse QPD segment error,\n{0}", ex.Message.ToString()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the values of a parsed field into a typed field, component by component.
        /// </summary>
        private static void CopyFieldData(IType source, IType target)
        {
            // A Varies wrapper is unwrapped first so that the tests below see the real data type.
            Varies varies = source as Varies;
            if (varies != null)
            {
                source = varies.Data;
            }
            IPrimitive sourcePrimitive = source as IPrimitive;
            IComposite sourceComposite = source as IComposite;
            IPrimitive targetPrimitive = target as IPrimitive;
            IComposite targetComposite = target as IComposite;
            // A composite target that has components is filled pairwise from a composite source,
            // or through its first component from a primitive source.
            if (targetComposite != null && targetComposite.Components.Length > 0)
            {
                if (sourceComposite != null)
                {
                    // Copying stops at the shorter of the two component lists. For example, a
                    // source with 3 components copied into a target with 10 fills only the first
                    // 3, and the other 7 keep their current values.
                    int count = Math.Min(sourceComposite.Components.Length, targetComposite.Components.Length);
                    for (int i = 0; i < count; i++)
                    {
                        CopyFieldData(sourceComposite.Components[i], targetComposite.Components[i]);
                    }
                }
                else if (sourcePrimitive != null)
                {
                    // A plain value copied into a composite target lands in its first component,
                    // so a bare "12345" becomes the first component of a CX.
                    CopyFieldData(sourcePrimitive, targetComposite.Components[0]);
                }
            }
            else if (targetPrimitive != null)
            {
                if (sourcePrimitive != null)
                {
                    // Primitive to primitive is the only branch that moves a value; every other
                    // branch recurses until it reaches this one. A source that is neither
                    // primitive nor composite copies nothing.
                    targetPrimitive.Value = sourcePrimitive.Value;
                }
                else if (sourceComposite != null && sourceComposite.Components.Length > 0)
                {
                    // A composite copied into a primitive gives up only its first component,
                    // recursively, so nested composites descend to their first leaf value.
                    CopyFieldData(sourceComposite.Components[0], targetPrimitive);
                }
            }
        }

        /// <summary>
        /// Converts one CE into an ObservationID and appends it to idList. Empty identifier, text
        /// or coding-system values keep the ObservationID defaults, but the entry is still
        /// appended, so a blank repetition yields a blank entry. Returns false for a null ce, or
        /// when an exception is thrown (for example, a null idList at Add); the exception is
        /// logged.
        /// </summary>
        private bool GetDataClassFormCESegment(CE ce, List<ObservationID> idList)
        {
            if (ce == null)
            {
                return false;
            }
            try
            {
                ObservationID id = new ObservationID();
                if (!string.IsNullOrEmpty(ce.Identifier.Value))
                {
                    id.Id = ce.Identifier.Value;
                }
                if (!string.IsNullOrEmpty(ce.Text.Value))
                {
                    id.Test = ce.Text.Value;
                }
                if (!string.IsNullOrEmpty(ce.NameOfCodingSystem.Value))
                {
                    id.CodingSystem = ce.NameOfCodingSystem.Value;
                }
                idList.Add(id);
            }
            catch (Exception ex)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("GetDataClassFormCESegment Function error,\n{0}", ex.Message.ToString()));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Resolves a position only when it starts with "OBR" and the segment exists; otherwise it
        /// returns null, and callers treat null as "leave the property unchanged".
        /// </summary>
        private object GetObservationsRequestItem(OBR obr, string position)
        {
            object result = null;
            if (position.StartsWith("OBR") && obr != null)
            {
                result = GetContentFromSegment(obr, position);
            }
            return result;
        }

        /// <summary>
        /// The OBX counterpart: only positions starting with "OBX" are read, and anything else or a
        /// null segment gives null.
        /// </summary>
        private object GetObservationsResultItem(OBX obx, string position)
        {
            object result = null;
            if (position.StartsWith("OBX") && obx != null)
            {
                result = GetContentFromSegment(obx, position);
            }
            return result;
        }

        /// <summary>
        /// Fills report from an OBR segment using the positions in ReportSetting.Default; an empty
        /// position skips its property. result starts as true, so a null report or obr returns true
        /// with nothing set. An exception, such as Convert.ToDateTime on text it cannot parse or a
        /// null setting whose Length is read, logs the message and stack trace and returns false.
        /// Properties assigned before it stay set and later ones are untouched, so the order of
        /// these blocks decides what survives.
        /// </summary>
        private bool GetObservationsRequest(ReportRequest report, OBR obr)
        {
            bool result = true;
            ReportSetting rs = ReportSetting.Default;
            try
            {
                if (report != null && obr != null)
                {
                    object content;
                    if (rs.PlacerID.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.PlacerID);
                        if (content != null)
                        {
                            report.PlacerID = content.ToString();
                        }
                    }
                    if (rs.FillerID.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.FillerID);
                        if (content != null)
                        {
                            report.FillerID = content.ToString();
                        }
                    }
                    // The universal service identifier is copied without any setting, and its
                    // values are taken even when empty, so they overwrite ServiceID every time.
                    if (obr.UniversalServiceIdentifier != null)
                    {
                        if (obr.UniversalServiceIdentifier.Identifier != null)
                        {
                            report.ServiceID.Id = obr.UniversalServiceIdentifier.Identifier.Value;
                        }
                        if (obr.UniversalServiceIdentifier.Text != null)
                        {
                            report.ServiceID.Test = obr.UniversalServiceIdentifier.Text.Value;
                        }
                        if (obr.UniversalServiceIdentifier.NameOfCodingSystem != null)
                        {
                            report.ServiceID.CodingSystem = obr.UniversalServiceIdentifier.NameOfCodingSystem.Value;
                        }
                    }
                    if (rs.StartExameTime.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.StartExameTime);
                        if (content != null)
                        {
                            // Convert.ToDateTime throws on text it cannot parse, which jumps to
                            // the catch and skips every later property.
                            report.StartExameTime = Convert.ToDateTime(content);
                        }
                    }
                    if (rs.ExamTime.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.ExamTime);
                        if (content != null)
                        {
                            report.ExamTime = Convert.ToDateTime(content);
                        }
                    }
                    if (rs.EndExameTime.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.EndExameTime);
                        if (content != null)
                        {
                            report.EndExameTime = Convert.ToDateTime(content);
                        }
                    }
                    if (rs.ClinicalInfo.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.ClinicalInfo);
                        if (content != null)
                        {
                            report.ClinicalInfo = content.ToString();
                        }
                    }
                    if (rs.SpecimenCode.Length > 0)
                    {
                        // A position starting with "OBR-14" skips the lookup and reads the time
                        // value of SpecimenReceivedDateTime directly. Any suffix after "OBR-14" is
                        // ignored, and SpecimenCode receives the text of that timestamp.
                        if (rs.SpecimenCode.StartsWith("OBR-14"))
                        {
                            content = obr.SpecimenReceivedDateTime.Time.Value;
                        }
                        else
                        {
                            content = GetObservationsRequestItem(obr, rs.SpecimenCode);
                        }
                        if (content != null)
                        {
                            report.SpecimenCode = content.ToString();
                        }
                    }
                    if (rs.SpecimenType.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.SpecimenType);
                        if (content != null)
                        {
                            report.SpecimenType = content.ToString();
                        }
                    }
                    if (rs.ProviderID.Length > 0)
                    {
                        // "-1" is appended to the configured position before the lookup; a setting
                        // of "OBR-16" is looked up as "OBR-16-1". Every other property uses its
                        // setting unchanged.
                        string item = string.Format("{0}-1", rs.ProviderID);
                        content = GetObservationsRequestItem(obr, item);
                        if (content != null)
                        {
                            report.ProviderID = content.ToString();
                        }
                    }
                    if (rs.ExamInstrument.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.ExamInstrument);
                        if (content != null)
                        {
                            report.ExamInstrument = content.ToString();
                        }
                    }
                    if (rs.RequestDept.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.RequestDept);
                        if (content != null)
                        {
                            report.RequestDept = content.ToString();
                        }
                    }
                    if (rs.Reporter.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.Reporter);
                        if (content != null)
                        {
                            // The "as Person" cast assigns the Person only when the lookup
                            // returned one; any other non-null type sets Reporter to null.
                            // Technician follows the same rule.
                            report.Reporter = content as Person;
                        }
                    }
                    if (rs.Technician.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.Technician);
                        if (content != null)
                        {
                            report.Technician = content as Person;
                        }
                    }
                    if (rs.ExamDoctor.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.ExamDoctor);
                        if (content != null)
                        {
                            report.ExamDoctor = content.ToString();
                        }
                    }
                    if (rs.ReasonForStudy.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.ReasonForStudy);
                        if (content != null)
                        {
                            report.ReasonForStudy = content.ToString();
                        }
                    }
                    if (rs.ExamBed.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.ExamBed);
                        if (content != null)
                        {
                            report.ExamBed = content.ToString();
                        }
                    }
                    if (rs.SampleStatus.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.SampleStatus);
                        if (content != null)
                        {
                            report.SampleStatus = content.ToString();
                        }
                    }
                    if (rs.CheckPhy.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.CheckPhy);
                        if (content != null)
                        {
                            report.CheckPhy = content.ToString();
                        }
                    }
                    if (rs.BarcodeNo.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.BarcodeNo);
                        if (content != null)
                        {
                            report.BarcodeNo = content.ToString();
                        }
                    }
                    if (rs.SendingDep.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.SendingDep);
                        if (content != null)
                        {
                            report.SendingDep = content.ToString();
                        }
                    }
                    if (rs.SendingPhy.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.SendingPhy);
                        if (content != null)
                        {
                            // Only FamilyName of the existing SendingPhy is set; its other parts
                            // are left as they were.
                            report.SendingPhy.FamilyName = content.ToString();
                        }
                    }
                    if (rs.CheckTime.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.CheckTime);
                        if (content != null)
                        {
                            // The CheckTime position feeds SpecimenRecvDateTime.
                            report.SpecimenRecvDateTime = Convert.ToDateTime(content);
                        }
                    }
                    if (rs.DeviceID.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.DeviceID);
                        if (content != null)
                        {
                            report.DeviceID = content.ToString();
                        }
                    }

                    if (rs.DiagnosisResult.Length > 0)
                    {
                        content = GetObservationsRequestItem(obr, rs.DiagnosisResult);
                        if (content != null)
                        {
                            report.DiagnosisResult = content.ToString();

                        }
                    }
                    // Reached only when both report and obr are non-null and no step threw.
                    result = true;
                }
            }
            catch (Exception ex1)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex1.Message, ex1.StackTrace));
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Fills a ReportResult from one OBX segment with the same pattern as
        /// GetObservationsRequest: positions from ReportSetting.Default, empty positions skipped,
        /// null inputs returning true with nothing set, and any exception logged and turned into
        /// false after the earlier properties are already assigned.
        /// </summary>
        private bool GetObservationsResult(ReportResult report, OBX obx)
        {
            bool result = true;
            ReportSetting rs = ReportSetting.Default;
            try
            {
                if (report != null && obx != null)
                {
                    // The set id and value type are copied on every call, whatever the settings
                    // hold.
                    if (obx.SetIDOBX != null)
                    {
                        report.OrdinalNumber = obx.SetIDOBX.Value;
                    }
                    if (obx.ValueType != null)
                    {
                        report.CharacterType = obx.ValueType.Value;
                    }
                    object content;
                    if (rs.ParamName_ID.Length > 0)
                    {
                        content = GetObservationsResultItem(obx, rs.ParamName_ID);
                        if (content != null)
                        {
                            report.ParameterName.Id = content.ToString();

                        }
                    }
                    if (rs.ParamName_Text.Length > 0)
                    {
                        content = GetObservationsResultItem(obx, rs.ParamName_Text);
                        if (content != null)
                        {
                            report.ParameterName.Test = content.ToString();

                        }
                    }
                    if (rs.ParamName_CodeSystem.Length > 0)
                    {
                        content = GetObservationsResultItem(obx, rs.ParamName_CodeSystem);
                        if (content != null)
                        {
                            report.ParameterName.CodingSystem = content.ToString();

                        }
                    }
                    if (rs.ObservationSub_Id.Length > 0)
                    {
                        content = GetObservationsResultItem(obx, rs.ObservationSub_Id);
                        if (content != null)
                        {
                            report.ObservationSubID = content.ToString();

                        }
                    }
                    if (rs.ObservationValue.Length > 0)
                    {
                        content = GetObservationsResultItem(obx, rs.ObservationValue);
                        if (content != null)
                        {
                            // The observation value lookup is expected to return a List<string>;
                            // any other type sets ValueList to null through the cast.
                            report.ValueList = content as List<string>;

                        }
                    }
                    if (rs.Units_ID.Length > 0)
                    {
                        content = GetObservationsResultItem(obx, rs.Units_ID);
                        if (content != null)
                        {
                            report.Units.Id = content.ToString();

                        }
                    }
                    if (rs.Units_Text.Length > 0)
                    {
                        content = GetObservationsResultItem(obx, rs.Units_Text);
                        if (content != null)
                        {
                            report.Units.Test = content.ToString();

                        }
                    }
                    if (rs.Units_CodeSystem.Length > 0)
                    {
                        content = GetObservationsResultItem(obx, rs.Units_CodeSystem);
                        if (content != null)
                        {
                            report.Units.CodingSystem = content.ToString();

                        }
                    }
                    if (rs.ReferencesRange.Length > 0)
                    {
                        // The reference range is read as two items by appending "-1" and "-2" to
                        // the setting; "OBX-7" becomes "OBX-7-1" for LowerLimit and "OBX-7-2" for
                        // UpperLimit. Each limit is set independently, so one can be found while
                        // the other stays unchanged.
                        string lowerlimit = string.Format("{0}-1", rs.ReferencesRange);
                        content = GetObservationsResultItem(obx, lowerlimit);
                        if (content != null)
                        {
                            report.LowerLimit = content as string;

                        }
                        string upperLimit = string.Format("{0}-2", rs.ReferencesRange);
                        content = GetObservationsResultItem(obx, upperLimit);
                        if (content != null)
                        {
                            report.UpperLimit = content as string;

                        }
                    }
                    if (rs.ResultStatus.Length > 0)
                    {
                        content = GetObservationsResultItem(obx, rs.ResultStatus);
                        if (content != null)
                        {
                            report.ResultStatus = content.ToString();

                        }
                    }
                    if (rs.AccessChecks.Length > 0)
                    {
                        content = GetObservationsResultItem(obx, rs.AccessChecks);
                        if (content != null)
                        {
                            report.DefineAccessChecks = content.ToString();

                        }
                    }
                    if (rs.ExceptionFlags.Length > 0)
                    {
                        content = GetObservationsResultItem(obx, rs.ExceptionFlags);
                        if (content != null)
                        {
                            report.ExceptionFlags = content.ToString();

                        }
                    }
                    if (rs.ObsDateTime.Length > 0)
                    {
                        content = GetObservationsResultItem(obx, rs.ObsDateTime);
                        if (content != null)
                        {
                            // An unparseable observation time throws here and skips ObserverID, so
                            // ObserverID keeps its previous value.
                            report.ObsDateTime = Convert.ToDateTime(content);
                        }
                    }
                    if (rs.ObserverID.Length > 0)
                    {
                        content = GetObservationsResultItem(obx, rs.ObserverID);
                        if (content != null)
                        {
                            report.ObserverID = content as string;
                        }
                    }
                    result = true;
                }
            }
            catch (Exception ex1)
            {
                logger.DataLog(GatewayLogLevels.errError, string.Format("{0}\n{1}", ex1.Message, ex1.StackTrace));
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Fills appointInfor from a patient parse of PID and PV1, from the ORC order control code
        /// and from the positions in AppointSetting.Default, resolved by GetAppointContentForORM
        /// over ORC and OBR. orc must be non-null: the order control switch sits outside the try,
        /// so a null orc throws to the caller instead of returning false. Returns false when the
        /// patient parse fails, with errorInfor logged, or when a step inside the try throws.
        /// </summary>
        private bool ParseOrderManagementInfo(PID pid, PV1 pv1, ORC orc, OBR obr, ref AppointInfor appointInfor, ref string errorInfor)
        {
            // create default parse setting

            AppointSetting ps = AppointSetting.Default;
            object content = null;
            // A null pid skips the patient parse entirely, so pv1 is only used when pid is
            // present; ParsePatientInfor writes into appointInfor.patientInfor.
            if (pid != null)
            {
                if (!ParsePatientInfor(appointInfor.patientInfor, pid, pv1, ref errorInfor))
                {
                    logger.DataLog(GatewayLogLevels.errError, string.Format("ParseOrderManagementInfo Function error:{0}", errorInfor));
                    return false;
                }
            }
            // Maps the order control code: "NW" is New, "CA" is Cancel, "DC" is DisContinue, and
            // "RP", "RQ", "RU" and "RO" are all Modify. Any other code, including an empty one,
            // leaves OrderType unchanged.
            switch (orc.OrderControl.Value)
            {
                case "NW":
                    appointInfor.OrderType = OrderType.New;
                    break;
                case "CA":
                    appointInfor.OrderType = OrderType.Cancel;
                    break;
                case "DC":
                    appointInfor.OrderType = OrderType.DisContinue;
                    break;
                case "RP":
                case "RQ":
                case "RU":
                case "RO":
                    appointInfor.OrderType = OrderType.Modify;
                    break;
                default:
                    break;
            }
            try
            {
                if (ps.AppointID_ORM.Length > 0)
                {
                    // String properties are assigned straight from the lookup, so a missing or
                    // non-string result overwrites them with null. Person properties, by contrast,
                    // are set only when the lookup returns something.
                    appointInfor.appointId = GetAppointContentForORM(orc, obr, ps.AppointID_ORM) as string;
                }
                if (ps.AppointDoctor_ORM.Length > 0)
                {
                    content = GetAppointContentForORM(orc, obr, ps.AppointDoctor_ORM);
                    if (content != null)
                    {
                        appointInfor.AppointDoctor = content as Person;
                    }
                }
                if (ps.RequestDept_ORM.Length > 0)
                {
                    appointInfor.RequestDept = GetAppointContentForORM(orc, obr, ps.RequestDept_ORM) as string;
                }
                if (ps.ExamDuration_ORM.Length > 0)
                {
                    content = GetAppointContentForORM(orc, obr, ps.ExamDuration_ORM);
                    if (content != null && IsNumberic(content.ToString()))
                    {
                        appointInfor.ExamDuration = Convert.ToDouble(content);
                    }
                }
                if (ps.ExamDurationUnit_ORM.Length > 0)
                {
                    appointInfor.ExamDurationUnit = GetAppointContentForORM(orc, obr, ps.ExamDurationUnit_ORM) as string;
                }
                if (ps.ExamDoctor_ORM.Length > 0)
                {
                    content = GetAppointContentForORM(orc, obr, ps.ExamDoctor_ORM);
                    if (content != null)
                    {
                        appointInfor.ExamDoctor = content as Person;
                    }
                }
                if (ps.ExamDept_ORM.Length > 0)
                {
                    appointInfor.ExamDept = GetAppointContentForORM(orc, obr, ps.ExamDept_ORM) as string;
                }
                if (ps.ExamType_ORM.Length > 0)
                {
                    appointInfor.ExamType = GetAppointContentForORM(orc, obr, ps.ExamType_ORM) as string;
                }
                if (ps.ExamItem_ORM.Length > 0)
                {
                    appointInfor.ExamItem = GetAppointContentForORM(orc, obr, ps.ExamItem_ORM) as string;
                }
                if (ps.ExamDevice_ORM.Length > 0)
                {
                    appointInfor.ExamDevice = GetAppointContentForORM(orc, obr, ps.ExamDevice_ORM) as string;
                }
                if (ps.DiagnoseDoctor_ORM.Length > 0)
                {
                    content = GetAppointContentForORM(orc, obr, ps.DiagnoseDoctor_ORM);
                    if (content != null)
                    {
                        appointInfor.DiagnoseDoctor = content as Person;
                    }
                }
                if (ps.AppointReason_ORM.Length > 0)
                {
                    appointInfor.AppointReason = GetAppointContentForORM(orc, obr, ps.AppointReason_ORM) as string;
                }
                if (ps.ExamTime_ORM.Length > 0)
                {
                    content = GetAppointContentForORM(orc, obr, ps.ExamTime_ORM);
                    // The IsDateTime check keeps an unparseable time from throwing in
                    // Convert.ToDateTime; the same guard protects EffectiveDate and
                    // ExpirationDate.
                    if (content != null && IsDateTime(content))
                    {
                        appointInfor.ExamTime = Convert.ToDateTime(content);
                    }
                }
                if (ps.EffectiveDate_ORM.Length > 0)
                {
                    content = GetAppointContentForORM(orc, obr, ps.EffectiveDate_ORM);
                    if (content != null && IsDateTime(content))
                    {
                        appointInfor.EffectiveDate = Convert.ToDateTime(content);
                    }
                }
                if (ps.ExpirationDate_ORM.Length > 0)
                {
                    content = GetAppointContentForORM(orc, obr, ps.ExpirationDate_ORM);
                    if (content != null && IsDateTime(content))
                    {
                        appointInfor.ExpirationDate = Convert.ToDateTime(content);
                    }
                }
                if (ps.Floor_ORM.Length > 0)
                {
                    appointInfor.Floor = GetAppointContentForORM(orc, obr, ps.Floor_ORM) as string;
                }
                if (ps.RoomNo_ORM.Length > 0)
                {
                    appointInfor.RoomNo = GetAppointContentForORM(orc, obr, ps.RoomNo_ORM) as string;
                }
                if (ps.BedNo_ORM.Length > 0)
                {
                    appointInfor.BedNo = GetAppointContentForORM(orc, obr, ps.BedNo_ORM) as string;
                }
                if (ps.BloodPressure_ORM.Length > 0)
                {
                    appointInfor.BloodPressure = GetAppointContentForORM(orc, obr, ps.BloodPressure_ORM) as string;
                }
                if (ps.Testament_ORM.Length > 0)
                {
                    appointInfor.Testament = GetAppointContentForORM(orc, obr, ps.Testament_ORM) as string;
                }
                if (ps.Charge_ORM.Length > 0)
                {
                    appointInfor.Charge = GetAppointContentForORM(orc, obr, ps.Charge_ORM) as string;
                }
                if (ps.Technician_ORM.Length > 0)
                {
                    content = GetAppointContentForORM(orc, obr, ps.Technician_ORM);
                    if (content != null)
                    {
                        appointInfor.Technician = content as Person;
                    }
                }
                if (ps.Define1_ORM.Length > 0)
                {
                    appointInfor.Define1 = GetAppointContentForORM(orc, obr, ps.Define1_ORM) as string;
                }
                if (ps.Define2_ORM.Length > 0)
                {
                    appointInfor.Define2 = GetAppointContentForORM(orc, obr, ps.Define2_ORM) as string;
                }
                if (ps.Comment_ORM.Length > 0)
                {
                    appointInfor.Comment = GetAppointContentForORM(orc, obr, ps.Comment_ORM) as string;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; properties set before the failure remain
                // on appointInfor.
                logger.DataLog(GatewayLogLevels.errError, string.Format("ParseOrderManagementInfo function error,\n{0}", ex.Message.ToString()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds and sends a QBP query with trigger Q23 on the QBP_Q21 structure, carrying the
        /// identifiers in condition.queryInfor. The send time and message control id are stored on
        /// condition, condition is appended to queryList, and the result of SendHl7Message is
        /// returned. A null condition returns false with nothing recorded or sent.
        /// </summary>
        private bool SendQBP_Q23(QueryCondition condition)
        {
            QBP_Q21 qbp = new QBP_Q21();
            MSH msh = qbp.MSH;
            QPD qpd = qbp.QPD;
            string hl7Message = null;
            if (condition == null)
            {
                return false;
            }
            // QueryTime must be set before QueryTag is built, because the tag formats it.
            condition.QueryTime = DateTime.UtcNow;
            if (msh != null)
            {
                msh.MessageType.MessageCode.Value = "QBP";
                msh.MessageType.TriggerEvent.Value = "Q23";
                msh.MessageType.MessageStructure.Value = "QBP_Q21";
            }
            // condition.queryMessageId is read after SetContentInforToMSH, so it receives whatever
            // control id the header holds once that call has filled it.
            SetContentInforToMSH(qbp.MSH, config.SendQueryPatient.Version);
            condition.queryMessageId = qbp.MSH.MessageControlID.Value;
            qpd.MessageQueryName.Identifier.Value = "IHE PIX Query";
            // The tag is the query id, an underscore and 17 digits of the UTC QueryTime from year
            // to millisecond, so a query id of "Q7" gives "Q7_" followed by those digits.
            qpd.QueryTag.Value = string.Format("{0}_{1}", condition.queryId, condition.QueryTime.ToString("yyyyMMddHHmmssfff"));
            if (condition.queryInfor.Count > 0)
            {
                // Each identifier becomes a CX holding the id number and the assigning authority's
                // namespace, placed in repetition i of the user-parameters field. Two entries fill
                // repetitions 0 and 1. The temp array only holds the CX objects, and an empty list
                // leaves the field empty.
                IType[] temp = new IType[condition.queryInfor.Count];
                for (int i = 0; i < condition.queryInfor.Count; i++)
                {
                    CX cx = new CX(qbp);
                    cx.IDNumber.Value = condition.queryInfor[i].Value;
                    cx.AssigningAuthority.NamespaceID.Value = condition.queryInfor[i].Domain;
                    temp[i] = cx;
                    qpd.UserParametersInsuccessivefields(i).Data = temp[i];
                }
            }
            // Immediately maps to priority "I" and Detention to "D"; any other value leaves the
            // priority empty.
            switch (condition.queryProperty)
            {
                case QueryProperty.Immediately:
                    qbp.RCP.QueryPriority.Value = "I";
                    break;
                case QueryProperty.Detention:
                    qbp.RCP.QueryPriority.Value = "D";
                    break;
                default:
                    break;
            }
            if (condition.maxQuantity != null)
            {
                // When maxQuantity has a value, it is written as text with the unit "RD"; a limit
                // of 50 becomes quantity "50" in units "RD". With no value, the quantity-limited
                // request stays empty.
                qbp.RCP.QuantityLimitedRequest.Quantity.Value = condition.maxQuantity.Value.ToString();
                qbp.RCP.QuantityLimitedRequest.Units.Identifier.Value = "RD";
            }

            // The condition is added before sending, so it stays in queryList even when
            // SendHl7Message returns false.
            queryList.Add(condition);

            hl7Message = parser.Encode(qbp);
            // The encoded text is converted to bytes with messagEncoding and sent to the
            // configured patient query address, with the control id passed along.
            return SendHl7Message(messagEncoding.GetBytes(hl7Message), condition.queryMessageId, config.SendQueryPatient.Address);
        }
    }

}
