/*
 * Encodes one observation, a request plus its results, into HL7 pipe-delimited text.
 * DoEncodeObservData appends an OBR segment built from the request and then one OBX segment per
 * result, each ending in a carriage return. The two segment builders send each non-empty property,
 * with a position string taken mostly from ReportSetting.Default, through ConvertContentToOBR or
 * ConvertContentToOBX to ConvertToPipeFormat. That method splits the segment body on the separator
 * for the current depth, writes the escaped value, and joins the body again. parseSeparator is the
 * only shared state: SetInit replaces it, and both the splitting and EscapeSeparators read it.
 * Segments build up in the caller's string through ref parameters, so a failure partway through
 * leaves the segments already appended in place.
 */
using SolroRio.ParameterDefine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SolroRio.HL7.ProtocolDataHandle
{
    /// <summary>
    /// Each segment builder reads its field positions from ReportSetting.Default when it starts. A
    /// setting that is empty, or that names the other segment type, makes the matching property
    /// drop out of the output without an error.
    /// </summary>
    public class PipeDataParse : DataHandleBase
    {
        /// <summary>
        /// By default the field separator is '|', the component separator is '^' and the
        /// subcomponent separator is '&amp;'. A position string can therefore use at most three
        /// numeric parts before ConvertToPipeFormat runs past the end of this string.
        /// </summary>
        private string parseSeparator = @"|^&";
        /// <summary>
        /// Leaves the default separators in place until SetInit is called.
        /// </summary>
        public PipeDataParse()
        {

        }

        /// <summary>
        /// The string is indexed per nesting depth. Character 0 separates fields, 1 separates
        /// components and 2 separates subcomponents.
        /// </summary>
        public override void SetInit(string separator)
        {
            // The separator is stored as given, with no length check. It affects every later
            // split, join and escape. The literal "OBR|" and "OBX|" prefixes written by the
            // segment builders do not change.
            this.parseSeparator = separator;
        }
        /// <summary>
        /// Appends one OBR segment and then one OBX segment per result to source. Returns false for
        /// an empty source, a null info, a failed segment, or an empty result list. In the
        /// empty-list case the OBR has already been appended to source.
        /// </summary>
        public override bool DoEncodeObservData(ref string source, ObsDataInfo oriObservInfo)
        {
            // Stays true unless a builder fails, so the final return reports whether every OBX
            // segment was appended.
            bool isSuccessed = true;
            // An empty source is rejected, so the OBR segment is always appended after content the
            // caller has already placed in source.
            if (string.IsNullOrEmpty(source) || oriObservInfo == null)
            {
                return false;
            }

            // The OBR segment is built before any result, so it always comes before the OBX
            // segments in source.
            isSuccessed = SetObservRequestToPipe(oriObservInfo.ObsInfo, ref source);
            if (!isSuccessed)
            {
                return false;
            }

            // A null ObsResultList throws here rather than returning false.
            if (oriObservInfo.ObsResultList.Count <= 0)
            {
                return false;
            }
            // The OBX segments are written in list order. On a failure, the segments already
            // appended stay in source.
            for (int i = 0; i < oriObservInfo.ObsResultList.Count; i++)
            {
                ObservationResult resultInfo = oriObservInfo.ObsResultList[i];
                // Fills in a missing OrdinalNumber with the 1-based list position. This changes
                // the caller's result object, because the value is written to the object in the
                // list.
                if (string.IsNullOrEmpty(resultInfo.OrdinalNumber))
                {
                    resultInfo.OrdinalNumber = Convert.ToString(i + 1);
                }
                // Each result is appended straight onto source, not into a temporary buffer.
                isSuccessed = SetObservReportToPipe(resultInfo, ref source);
                if (!isSuccessed)
                {
                    return false;
                }
            }
            // This point is reached only when every result succeeded, so the value here is true.
            return isSuccessed;
        }

        /// <summary>
        /// Builds one OBR segment from the request and appends it to dataInfo as "OBR|...\r". Field
        /// positions come from ReportSetting, except OBR-1, which is fixed. Any exception,
        /// including a null UniversalServerName or OrderingProvider, yields false, and in that case
        /// dataInfo is left unchanged.
        /// </summary>
        bool SetObservRequestToPipe(ObservationInfor observatInfo, ref string dataInfo)
        {
            // Set to false by a failing helper call. Every failure returns at once, so reaching
            // the end means success.
            bool isSuccessed = true;
            string pipeInfo = string.Empty;

            // One settings reference is used for the whole segment. This keeps every field of this
            // OBR consistent with the same set of positions.
            ReportSetting setting = ReportSetting.Default;
            // A null request fails before the try block, so nothing is appended.
            if (observatInfo == null)
            {
                return false;
            }
            try
            {
                // Only OBR-1 uses a literal position. Every later call writes where ReportSetting
                // points.
                if (!string.IsNullOrEmpty(observatInfo.Set_Id))
                {
                    // pipeInfo holds the fields after the segment name, so "OBR-1" is the first
                    // field after "OBR|".
                    isSuccessed = ConvertContentToOBR(observatInfo.Set_Id, "OBR-1", ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.PlacerOrderNumber))
                {
                    // Each write splits and rejoins the whole pipeInfo. If two settings name the
                    // same position, the later call overwrites the earlier value, so the order of
                    // these blocks decides which property wins.
                    isSuccessed = ConvertContentToOBR(observatInfo.PlacerOrderNumber, setting.PlacerID, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.PlacerField1))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.PlacerField1, setting.RequestDept, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.DangerCode))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.DangerCode, setting.Reporter, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.FillerField1))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.FillerField1, setting.ExamDoctor, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                if (observatInfo.RequestedDataOrTime != null)
                {
                    // Nullable timestamps are written only when they hold a value.
                    // DataHandleBase.DateTimeToString turns them into text before placement.
                    isSuccessed = ConvertContentToOBR(DataHandleBase.DateTimeToString(observatInfo.RequestedDataOrTime.Value), setting.StartExameTime, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                if (observatInfo.ObservDataOrTime != null)
                {
                    isSuccessed = ConvertContentToOBR(DataHandleBase.DateTimeToString(observatInfo.ObservDataOrTime.Value), setting.ExamTime, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (observatInfo.ObservEndDataOrTime != null)
                {
                    isSuccessed = ConvertContentToOBR(DataHandleBase.DateTimeToString(observatInfo.ObservEndDataOrTime.Value), setting.EndExameTime, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.ReasonForStudy))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.ReasonForStudy, setting.ReasonForStudy, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.Priority_OBR))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.Priority_OBR, setting.ExamBed, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.UniversalServerName.Id))
                {
                    // ClinicalInfo holds a field position; appending "-1"/"-2"/"-3" addresses
                    // components of that field. Example: "OBR-4" becomes "OBR-4-1".
                    string subPosition = string.Format("{0}-1", setting.ClinicalInfo);
                    isSuccessed = ConvertContentToOBR(observatInfo.UniversalServerName.Id, subPosition, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                if (!string.IsNullOrEmpty(observatInfo.UniversalServerName.Test))
                {
                    string subPosition = string.Format("{0}-2", setting.ClinicalInfo);
                    isSuccessed = ConvertContentToOBR(observatInfo.UniversalServerName.Test, subPosition, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                if (!string.IsNullOrEmpty(observatInfo.UniversalServerName.CodingSystem))
                {
                    // With Id, Test and CodingSystem all set and ClinicalInfo at "OBR-4", field 4
                    // reads "Id^Test^CodingSystem". With only CodingSystem set, padding gives
                    // "^^CodingSystem".
                    string subPosition = string.Format("{0}-3", setting.ClinicalInfo);
                    isSuccessed = ConvertContentToOBR(observatInfo.UniversalServerName.CodingSystem, subPosition, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.CollectorIdentifier))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.CollectorIdentifier, setting.ProviderID, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.SpecimenSource))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.SpecimenSource, setting.SpecimenType, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.ResultStatus))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.ResultStatus, setting.SampleStatus, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.FillerOrderNumber))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.FillerOrderNumber, setting.ExamInstrument, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.FillerField2))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.FillerField2, setting.CheckPhy, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.PlacerField2))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.PlacerField2, setting.BarcodeNo, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.OrderCallbackPhoneNumber))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.OrderCallbackPhoneNumber, setting.SendingDep, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                // Only the family name of OrderingProvider is placed. Other parts of that object
                // are not read here.
                if (!string.IsNullOrEmpty(observatInfo.OrderingProvider.FamilyName))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.OrderingProvider.FamilyName, setting.SendingPhy, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                if (observatInfo.SpecimenReceivedDateOrTime != null)
                {
                    isSuccessed = ConvertContentToOBR(DataHandleBase.DateTimeToString(observatInfo.SpecimenReceivedDateOrTime.Value), setting.CheckTime, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.SpecimenActionCode))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.SpecimenActionCode, setting.DeviceID, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatInfo.RelevClinicalInfo))
                {
                    isSuccessed = ConvertContentToOBR(observatInfo.RelevClinicalInfo, setting.DiagnosisResult, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                // If no field was set, no OBR segment is emitted and the call still succeeds.
                if (!string.IsNullOrEmpty(pipeInfo))
                {
                    // The segment name and the first '|' are literal. A different field separator
                    // set through SetInit still yields "OBR|" at the start, followed by fields
                    // joined with the configured separator.
                    dataInfo = string.Format("{0}OBR|{1}\r", dataInfo, pipeInfo);
                    pipeInfo = null;
                }
            }
            catch (Exception)
            {
                pipeInfo = null;
                return false;
            }
            return isSuccessed;
        }
        /// <summary>
        /// Writes only when the configured position names an OBR field. An empty value or position,
        /// or a position for another segment, is skipped yet still reports success.
        /// </summary>
        bool ConvertContentToOBR(string value, string position, ref string currentData)
        {
            // Every path returns true. Failures inside ConvertToPipeFormat surface only as
            // exceptions, which the builders' catch blocks turn into false.
            bool isSuccessed = true;
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(position))
            {
                return isSuccessed;
            }
            // The prefix test keeps a position meant for the other segment from being written into
            // this one.
            if (position.StartsWith("OBR"))
            {
                currentData = ConvertToPipeFormat(value, position, currentData);
            }
            return isSuccessed;
        }
        /// <summary>
        /// Same rule as ConvertContentToOBR, but for OBX positions.
        /// </summary>
        bool ConvertContentToOBX(string value, string position, ref string currentData)
        {
            bool isSuccessed = true;
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(position))
            {
                return isSuccessed;
            }
            if (position.StartsWith("OBX"))
            {
                // currentData is replaced by the rebuilt body. Earlier fields survive because
                // ConvertToPipeFormat splits and rejoins them without change.
                currentData = ConvertToPipeFormat(value, position, currentData);
            }
            return isSuccessed;
        }
        /// <summary>
        /// 设置具体数据到规定位置
        /// </summary>
        /// <param name="observatResult">观察结果</param>
        /// <param name="dataInfo">返回信息</param>
        /// <returns></returns>
        bool SetObservReportToPipe(ObservationResult observatResult, ref string dataInfo)
        {
            // Mirrors SetObservRequestToPipe for a single result. It builds a local body and
            // appends "OBX|body\r" to dataInfo only after every field has been written.
            bool isSuccessed = true;
            string pipeInfo = string.Empty;
            ReportSetting setting = ReportSetting.Default;
            if (observatResult == null)
            {
                return false;
            }
            try
            {
                if (!string.IsNullOrEmpty(observatResult.OrdinalNumber))
                {
                    // OBX-1 and OBX-2 are fixed positions. OrdinalNumber is usually present here
                    // because DoEncodeObservData fills in the list position first.
                    isSuccessed = ConvertContentToOBX(observatResult.OrdinalNumber, "OBX-1", ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatResult.ValueType))
                {
                    isSuccessed = ConvertContentToOBX(observatResult.ValueType, "OBX-2", ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                // ObservationCode, Units, ReferencesRange and ObservationUser are dereferenced
                // without null checks. A null one throws, and the catch returns false with
                // dataInfo unchanged.
                if (!string.IsNullOrEmpty(observatResult.ObservationCode.Id))
                {
                    isSuccessed = ConvertContentToOBX(observatResult.ObservationCode.Id, setting.ParamName_ID, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                if (!string.IsNullOrEmpty(observatResult.ObservationCode.Test))
                {
                    isSuccessed = ConvertContentToOBX(observatResult.ObservationCode.Test, setting.ParamName_Text, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                if (!string.IsNullOrEmpty(observatResult.ObservationCode.CodingSystem))
                {
                    isSuccessed = ConvertContentToOBX(observatResult.ObservationCode.CodingSystem, setting.ParamName_CodeSystem, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatResult.ObservationSubId))
                {
                    isSuccessed = ConvertContentToOBX(observatResult.ObservationSubId, setting.ObservationSub_Id, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                // A null or empty value list writes nothing. Each value is escaped on its own, so
                // a '^' inside a value becomes \S\ and does not start a new component.
                if (observatResult.ObservationValue != null && observatResult.ObservationValue.Count > 0)
                {
                    for (int i = 0; i < observatResult.ObservationValue.Count; i++)
                    {
                        // Each value becomes a numbered component of the configured field.
                        // Example: with ObservationValue "OBX-5", the values [a,b] go to OBX-5-1
                        // and OBX-5-2, giving "a^b".
                        isSuccessed = ConvertContentToOBX(observatResult.ObservationValue[i], setting.ObservationValue + "-" + (i + 1).ToString(), ref pipeInfo);
                        if (!isSuccessed)
                        {
                            return false;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(observatResult.Units.Id))
                {
                    isSuccessed = ConvertContentToOBX(observatResult.Units.Id, setting.Units_ID, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatResult.Units.Test))
                {
                    isSuccessed = ConvertContentToOBX(observatResult.Units.Test, setting.Units_Text, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatResult.Units.CodingSystem))
                {
                    isSuccessed = ConvertContentToOBX(observatResult.Units.CodingSystem, setting.Units_CodeSystem, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                // Both limits give "low-high", for example "60-100". Only a lower limit gives
                // ">60", and only an upper limit gives "<100". With neither, the field is not
                // written.
                if (!string.IsNullOrEmpty(observatResult.ReferencesRange.LowerLimit) && !string.IsNullOrEmpty(observatResult.ReferencesRange.UpperLimit))
                {
                    // The limits are joined with a plain '-'. That character is not a separator by
                    // default, so it passes through escaping unchanged.
                    string referValue = observatResult.ReferencesRange.LowerLimit + "-" + observatResult.ReferencesRange.UpperLimit;
                    isSuccessed = ConvertContentToOBX(referValue, setting.ReferencesRange, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                else if (!string.IsNullOrEmpty(observatResult.ReferencesRange.LowerLimit))
                {
                    string referValue = ">" + observatResult.ReferencesRange.LowerLimit;
                    isSuccessed = ConvertContentToOBX(referValue, setting.ReferencesRange, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                else if (!string.IsNullOrEmpty(observatResult.ReferencesRange.UpperLimit))
                {
                    string referValue = "<" + observatResult.ReferencesRange.UpperLimit;
                    isSuccessed = ConvertContentToOBX(referValue, setting.ReferencesRange, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatResult.AbnormalTest))
                {
                    // Each of these flags goes to the position named in the setting beside it. The
                    // names of the property and the setting do not have to match.
                    isSuccessed = ConvertContentToOBX(observatResult.AbnormalTest, setting.AbnormalTest, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                if (!string.IsNullOrEmpty(observatResult.ObservationResultStatus))
                {
                    isSuccessed = ConvertContentToOBX(observatResult.ObservationResultStatus, setting.ResultStatus, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                if (!string.IsNullOrEmpty(observatResult.AbnormalFlags))
                {
                    isSuccessed = ConvertContentToOBX(observatResult.AbnormalFlags, setting.ExceptionFlags, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (observatResult.ObservationDataAsTime != null)
                {
                    // As in the OBR builder, the timestamp is written only when it has a value.
                    isSuccessed = ConvertContentToOBX(DataHandleBase.DateTimeToString(observatResult.ObservationDataAsTime.Value), setting.ObsDateTime, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }

                if (!string.IsNullOrEmpty(observatResult.ObservationUser.PatientID))
                {
                    // ObservationUser.PatientID is placed at the ObserverID position.
                    isSuccessed = ConvertContentToOBX(observatResult.ObservationUser.PatientID, setting.ObserverID, ref pipeInfo);
                    if (!isSuccessed)
                    {
                        return false;
                    }
                }
                if (!string.IsNullOrEmpty(pipeInfo))
                {
                    // As with OBR, the "OBX|" prefix and the trailing carriage return are literal.
                    // A result with no writable fields adds nothing and still succeeds.
                    dataInfo = string.Format("{0}OBX|{1}\r", dataInfo, pipeInfo);
                    pipeInfo = null;
                }

            }
            catch
            {
                // Any exception ends the build. dataInfo is assigned only as the last step inside
                // the try, so no partial segment is appended.
                pipeInfo = null;
                return false;
            }
            return isSuccessed;
        }

        /// <summary>
        /// Writes one value into a pipe-delimited segment body at a position such as "OBR-4" or
        /// "OBX-5-2" and returns the rebuilt string. The first number after the segment name is a
        /// 1-based field index at this depth. Each further number recurses one level deeper and
        /// splits on the next character of parseSeparator. Example: setting "X" at "OBX-5-2" on an
        /// empty body gives "||||^X".
        /// </summary>
        string ConvertToPipeFormat(string originalData, string setPosition, string currentPipeInfo, int depth = 0)
        {
            // An empty body starts as an empty list, and the padding below builds it up from
            // scratch.
            List<string> itemList = new List<string>();
            if (!string.IsNullOrEmpty(currentPipeInfo))
            {
                // depth indexes parseSeparator, so a position with more dash parts than separator
                // characters throws IndexOutOfRangeException. The callers turn that exception into
                // a false result.
                itemList = currentPipeInfo.Split(parseSeparator[depth]).ToList();
            }
            // Part 0 is the segment name. This method uses it only to rebuild the position for the
            // recursive call.
            string[] usersetPostion = setPosition.Split('-');
            // int.Parse throws on a position without a numeric second part. A value of 0 makes
            // beginIdex - 1 equal -1 and throws when indexing. The callers turn both into a false
            // result.
            int beginIdex = int.Parse(usersetPostion[1]);
            // Pads with empty fields so the target index exists. Existing fields beyond the target
            // are kept untouched.
            if (itemList.Count < beginIdex)
            {
                // Example: body "a|b" with position "OBX-4" pads to ["a","b","",""], and the value
                // then fills the fourth slot.
                for (int j = itemList.Count; j < beginIdex; j++)
                {
                    itemList.Add(string.Empty);
                }
            }
            if (usersetPostion.Length == 2)
            {
                // The value replaces the whole item, including any components written there
                // before. It is escaped so that later splits on this body still line up with the
                // original items.
                itemList[beginIdex - 1] = EscapeSeparators(originalData);
            }
            else if (usersetPostion.Length > 2)
            {
                // Drops the index just consumed and keeps the segment name, so "OBX-5-2" recurses
                // as "OBX-2" into field 5.
                string realPosition = usersetPostion[0];
                for (int i = 2; i < usersetPostion.Length; i++)
                {
                    realPosition = realPosition + "-" + usersetPostion[i];
                }
                // The current item is passed down as the body for the next depth. depth + 1
                // selects the next separator, so field 5 is split on '^' when a component is set.
                itemList[beginIdex - 1] = ConvertToPipeFormat(originalData, realPosition, itemList[beginIdex - 1], depth + 1);
            }

            // itemList always has at least one entry here because beginIdex is at least 1 after
            // padding.
            currentPipeInfo = itemList[0];
            // The items are joined with the same separator used to split them, so items this call
            // did not touch come back unchanged.
            for (int i = 1; i < itemList.Count; i++)
            {
                currentPipeInfo = currentPipeInfo + parseSeparator[depth].ToString() + itemList[i];
            }
            itemList.Clear();
            return currentPipeInfo;
        }

        /// <summary>
        /// Replaces the escape character and the field, component and subcomponent separators in a
        /// value with HL7 escape sequences (\E\, \F\, \S\, \T\).
        /// </summary>
        private string EscapeSeparators(string value)
        {
            // Null and empty values are returned as they are. The Convert helpers already filter
            // these out before calling.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Each letter lines up with the parseSeparator character at the same index: F for
            // fields, S for components, T for subcomponents. Any separator character past the
            // third is copied through unescaped.
            string escapeCodes = "FST";
            StringBuilder builder = new StringBuilder();
            foreach (char c in value)
            {
                int idx = parseSeparator.IndexOf(c);
                // The backslash is tested first, so it is always written as \E\. For example,
                // "a^b\c" becomes "a\S\b\E\c" with the default separators.
                if (c == '\\')
                {
                    builder.Append("\\E\\");
                }
                else if (idx >= 0 && idx < escapeCodes.Length)
                {
                    builder.Append('\\').Append(escapeCodes[idx]).Append('\\');
                }
                else
                {
                    builder.Append(c);
                }
            }
            // The result contains no raw separator characters, which keeps later splits in
            // ConvertToPipeFormat aligned with the item boundaries.
            return builder.ToString();
        }
    }
}
