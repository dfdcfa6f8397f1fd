/*
 * Encodes observation report data into an existing HL7 XML message. DoEncodeObservData parses the
 * message text and finds the order-observation group named after the root element. Into that group
 * it inserts one OBR segment, followed by one observation group holding an OBX segment for each
 * result. SetObservRequestToXml and SetObservReportToXml walk the request and result objects and
 * pass each non-empty value to ConvertToXmlBaseFormat, together with a segment-field position such
 * as OBX-1. That helper turns the position into element names by looking up the field's data type
 * in the shared HL7 type configuration, keyed by the current message version, which SetInit may
 * change before encoding.
 */
using System; 
using System.Text; 
using System.Xml; 
using System.Collections.Generic; 

using SolroRio.SystemConfigure; 
using SolroRio.ParameterDefine; 

namespace SolroRio.HL7.ProtocolDataHandle 
{
    /// <summary>
    /// 基于Xml格式的数据解析.
    /// </summary>
    public class XmlDataParse : DataHandleBase
    {
        /// <summary>
        /// XML格式的数据类型配置.
        /// </summary>
        private readonly InitHL7DataTypeConfig xmlDataTypeConfig;

        /// <summary>
        /// HL7协议的版本.
        /// </summary>
        private string messageVersion = "2.5";

        /// <summary>
        /// The type configuration is fetched once through InitHL7DataTypeConfig.GetInstance and
        /// kept for the object's lifetime; messageVersion stays at its 2.5 default until SetInit is
        /// called.
        /// </summary>
        public XmlDataParse()
            :base()
        {
            this.xmlDataTypeConfig = InitHL7DataTypeConfig.GetInstance();
        }

        /// <summary>
        /// 报告初始化.
        /// </summary>
        public override void SetInit(string messageVersion)
        {
            // The version becomes the key into the per-field type dictionaries, so it has to match
            // a version present in the configuration, or the lookups in ConvertToXmlBaseFormat
            // fail with a missing key.
            this.messageVersion = messageVersion; 
        }
        
        /// <summary>
        /// 为设备生成返回的报告结果数据.
        /// * 生成XML格式的数据.
        /// </summary>
        /// <param name="source">报告结果数据原文.</param>
        /// <param name="originalData">OBX段和OBR段结果数据.</param>
        /// <returns>生成报告结果是否成功</returns>
        public override bool DoEncodeObservData(ref string source, ObsDataInfo originalData)
        {
            XmlDocument xmlDoc =new XmlDocument(); 
            // LoadXml throws XmlException if source is not well-formed XML; nothing here catches
            // it, so the caller sees the exception and source is left unchanged.
            xmlDoc.LoadXml(source); 

            // The root element name selects the group: a root of ORU_R01 gives
            // ORU_R01.ORDER_OBSERVATION. Other message types yield null, and the method returns
            // false without touching source.
            string groupElementName = StructMakeGroupElementName(xmlDoc.DocumentElement.Name);
            if (groupElementName == null)
            {
                return false;
            }
            // Only the first matching group is filled. If the document has no such element,
            // control falls through to return false and source keeps its original text.
            XmlNodeList orderObslist = xmlDoc.GetElementsByTagName(groupElementName);
            if (orderObslist.Count > 0)
            {
                XmlNode node = orderObslist.Item(0);
                if (node != null)
                {
                    XmlElement obsRequestSegmentElement = node.OwnerDocument.CreateElement("OBR"); //报告请求信息.
                    SetObservRequestToXml(originalData.ObsInfo, obsRequestSegmentElement);

                    if (node.HasChildNodes)
                    {
                        // Inserting before the first child puts the new OBR ahead of any content
                        // already in the group, while the result groups below are appended. The
                        // final order is therefore OBR, then the existing children, then the
                        // observation groups.
                        node.InsertBefore(obsRequestSegmentElement, node.FirstChild);
                    }
                    else
                    {
                        node.AppendChild(obsRequestSegmentElement);
                    }

                    // With an empty result list the group still receives the OBR and the method
                    // still reports success.
                    if (originalData.ObsResultList.Count > 0)
                    {
                        for (int i = 0; i < originalData.ObsResultList.Count; i++)
                        {
                            // Each result gets its own group named from the root, such as
                            // ORU_R01.OBSERVATION, and that group holds a single OBX element.
                            XmlElement obsResultGroupElement = node.OwnerDocument.CreateElement(MakeObservationElementName(xmlDoc.DocumentElement.Name)); //报告结果组.

                            XmlElement obsResultSegmentElement = obsResultGroupElement.OwnerDocument.CreateElement("OBX");
                            ObservationResult obsResultItem = originalData.ObsResultList[i];
                            // A missing set ID is filled with the one-based position, so a third
                            // result with no ordinal gets "3". SetObservReportToXml then writes
                            // this value as OBX-1.
                            if (string.IsNullOrEmpty(obsResultItem.OrdinalNumber))
                            {
                                obsResultItem.OrdinalNumber = Convert.ToString(i + 1);
                            }

                            SetObservReportToXml(obsResultItem, obsResultSegmentElement);

                            obsResultGroupElement.AppendChild(obsResultSegmentElement);
                            // Groups are appended in list order, so the OBX segments in the output
                            // follow the order of ObsResultList.
                            node.AppendChild(obsResultGroupElement);
                        }
                    }

                    // source is overwritten only on this success path, and it then carries the
                    // whole serialized document including the new segments.
                    source = xmlDoc.OuterXml;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 结构消息组名,如:ORU_R01.ORDER_OBSERVATION.
        /// </summary>
        private static string StructMakeGroupElementName(string messageName)
        {
            // ORU_R01, ORU_R40 and QSB_Q12 share the ORDER_OBSERVATION suffix, and ORF_R04 uses
            // ORDER, giving ORF_R04.ORDER. Any other name, including the same name in a different
            // letter case, returns null.
            string structName = null;
            StringBuilder strExpr = new StringBuilder();
            strExpr.Append(messageName);
            strExpr.Append('.');

            switch (messageName)
            {
                case "ORU_R01":
                case "ORU_R40":
                case "QSB_Q12":
                    strExpr.Append("ORDER_OBSERVATION");
                    break;
                case "ORF_R04":
                    strExpr.Append("ORDER");
                    break;
                default:
                    return null;
            }
            structName = strExpr.ToString(); 
            return structName;
        }

        /// <summary>
        /// 构建报告结果组.
        /// </summary>
        private static string MakeObservationElementName(string messageName)
        {
            // Unlike the group name, this name is built for any message name without a check:
            // QSB_Q12 gives QSB_Q12.OBSERVATION.
            string structName = null;

            StringBuilder strExpr = new StringBuilder();
            strExpr.Append(messageName);
            strExpr.Append(".");
            strExpr.Append("OBSERVATION");

            structName = strExpr.ToString();
            return structName;
        }

        /// <summary>
        /// 申请报告详细信息.
        /// </summary>
        public void SetObservRequestToXml(ObservationInfor observatInfo, XmlElement segmentElement)
        {
            // Target positions come from ReportSetting.Default. Each property is written only when
            // it has a value, so null or empty strings and null dates produce no element at all.
            ReportSetting setting = ReportSetting.Default;
            
            //Placer Order Number.
            if (!string.IsNullOrEmpty(observatInfo.PlacerOrderNumber))
            {
                this.ConvertToXmlBaseFormat(observatInfo.PlacerOrderNumber, setting.PlacerID, segmentElement);
            }

            // Placer Field 1.
            if (!string.IsNullOrEmpty(observatInfo.PlacerField1))
            {
                this.ConvertToXmlBaseFormat(observatInfo.PlacerField1, setting.RequestDept, segmentElement);
            }

            //. Danger Code
            if (!string.IsNullOrEmpty(observatInfo.DangerCode))
            {
                this.ConvertToXmlBaseFormat(observatInfo.DangerCode, setting.Reporter, segmentElement);
            }

            //. Filler Field 1
            if (!string.IsNullOrEmpty(observatInfo.FillerField1))
            {
                this.ConvertToXmlBaseFormat(observatInfo.FillerField1, setting.ExamDoctor, segmentElement);
            }

            //Requested Date/Time.
            if (observatInfo.RequestedDataOrTime != null)
            {
                // Every date in OBR goes through the same DateTimeToString call from the base
                // class before being written, so all of them share one text form.
                this.ConvertToXmlBaseFormat(DateTimeToString(observatInfo.RequestedDataOrTime.Value), setting.StartExameTime, segmentElement);
            }

            //Observation Date/Time.
            if (observatInfo.ObservDataOrTime != null)
            {
                this.ConvertToXmlBaseFormat(DateTimeToString(observatInfo.ObservDataOrTime.Value), setting.ExamTime, segmentElement);
            }

            // Observation End Date/Time.
            if (observatInfo.ObservEndDataOrTime != null)
            {
                this.ConvertToXmlBaseFormat(DateTimeToString(observatInfo.ObservEndDataOrTime.Value), setting.EndExameTime, segmentElement);
            }

            //Reason For Study.
            if (!string.IsNullOrEmpty(observatInfo.ReasonForStudy))
            {
                this.ConvertToXmlBaseFormat(observatInfo.ReasonForStudy, setting.ReasonForStudy, segmentElement);
            }

            //Priority.
            if (!string.IsNullOrEmpty(observatInfo.Priority_OBR))
            {
                this.ConvertToXmlBaseFormat(observatInfo.Priority_OBR, setting.ExamBed, segmentElement);
            }

            //<<一>>Universal Service Identifier.
            if (!string.IsNullOrEmpty(observatInfo.UniversalServerName.Id))
            {
                // Appending -1, -2 and -3 makes a three-part position, so ConvertToXmlBaseFormat
                // writes these values as components of one field. For a setting of OBR-4 the names
                // become OBR-4-1, OBR-4-2 and OBR-4-3.
                string name = string.Format("{0}-1", setting.ClinicalInfo);
                this.ConvertToXmlBaseFormat(observatInfo.UniversalServerName.Id, name, segmentElement);
            }

            //<<二>>Universal Service Identifier.
            if (!string.IsNullOrEmpty(observatInfo.UniversalServerName.Test))
            {
                // Whichever component call runs first creates the field element, and later calls
                // find that element and append to it. Keeping these three blocks in this order is
                // what makes the components come out as 1, 2, 3.
                string name = string.Format("{0}-2", setting.ClinicalInfo);
                this.ConvertToXmlBaseFormat(observatInfo.UniversalServerName.Test, name, segmentElement);
            }

            //<<三>>Universal Service Text.
            if (!string.IsNullOrEmpty(observatInfo.UniversalServerName.CodingSystem))
            {
                string name = string.Format("{0}-3", setting.ClinicalInfo);
                //顺序不能反了
                this.ConvertToXmlBaseFormat(observatInfo.UniversalServerName.CodingSystem, name, segmentElement);
            }

            //Collector Identifier.
            if (!string.IsNullOrEmpty(observatInfo.CollectorIdentifier))
            {
                this.ConvertToXmlBaseFormat(observatInfo.CollectorIdentifier, setting.ProviderID, segmentElement);
            }

            //Specimen Source
            if (!string.IsNullOrEmpty(observatInfo.SpecimenSource))
            {
                this.ConvertToXmlBaseFormat(observatInfo.SpecimenSource, setting.SpecimenType, segmentElement);
            }

            //Result Status.
            if (!string.IsNullOrEmpty(observatInfo.ResultStatus))
            {
                this.ConvertToXmlBaseFormat(observatInfo.ResultStatus, setting.SampleStatus, segmentElement);
            }

            //Filler Order Number.
            if (!string.IsNullOrEmpty(observatInfo.FillerOrderNumber))
            {
                this.ConvertToXmlBaseFormat(observatInfo.FillerOrderNumber, setting.ExamInstrument, segmentElement);
            }

            //Filler Field 2.
            if (!string.IsNullOrEmpty(observatInfo.FillerField2))
            {
                this.ConvertToXmlBaseFormat(observatInfo.FillerField2, setting.CheckPhy, segmentElement);
            }

            //Placer Field 2.
            if (!string.IsNullOrEmpty(observatInfo.PlacerField2))
            {
                this.ConvertToXmlBaseFormat(observatInfo.PlacerField2, setting.BarcodeNo, segmentElement);
            }

            //Order Callback Phone Number.
            if (!string.IsNullOrEmpty(observatInfo.OrderCallbackPhoneNumber))
            {
                this.ConvertToXmlBaseFormat(observatInfo.OrderCallbackPhoneNumber, setting.SendingDep, segmentElement);
            }

            //Ordering Provider
            if (!string.IsNullOrEmpty(observatInfo.OrderingProvider.FamilyName))
            {
                // Only the family name of the ordering provider is written; no other part of that
                // name is encoded here.
                this.ConvertToXmlBaseFormat(observatInfo.OrderingProvider.FamilyName, setting.SendingPhy, segmentElement);
            }
            
            // Specimen Received Date/Time.
            if (observatInfo.SpecimenReceivedDateOrTime != null)
            {
                this.ConvertToXmlBaseFormat(DateTimeToString(observatInfo.SpecimenReceivedDateOrTime.Value), setting.CheckTime, segmentElement);
            }

            //Specimen Action Code.
            if (!string.IsNullOrEmpty(observatInfo.SpecimenActionCode))
            {
                this.ConvertToXmlBaseFormat(observatInfo.SpecimenActionCode, setting.DeviceID, segmentElement);
            }

            //Relevant Clinical Information.
            if (!string.IsNullOrEmpty(observatInfo.RelevClinicalInfo))
            {
                this.ConvertToXmlBaseFormat(observatInfo.RelevClinicalInfo, setting.DiagnosisResult, segmentElement);
            }
        }


        /// <summary>
        /// 申请报告结果详细信息.
        /// </summary>
        public void SetObservReportToXml(ObservationResult obsevatResult, XmlElement segmentElement)
        {
            // OBX-1 and OBX-2 are fixed literal positions, while the remaining OBX fields take
            // their positions from ReportSetting.Default.
            ReportSetting setting = ReportSetting.Default;
            
            //Set Id-OBX.
            if (!string.IsNullOrEmpty(obsevatResult.OrdinalNumber))
            {
                this.ConvertToXmlBaseFormat(obsevatResult.OrdinalNumber, "OBX-1", segmentElement);
            }

            //Value Type.
            if (!string.IsNullOrEmpty(obsevatResult.ValueType))
            {
                this.ConvertToXmlBaseFormat(obsevatResult.ValueType, "OBX-2", segmentElement);
            }
            
            //<<一>>Observation Identifier.
            if (!string.IsNullOrEmpty(obsevatResult.ObservationCode.Id))
            {
                this.ConvertToXmlBaseFormat(obsevatResult.ObservationCode.Id, setting.ParamName_ID, segmentElement);
            }

            //<<二>>Observation Identifier.
            if (!string.IsNullOrEmpty(obsevatResult.ObservationCode.Test))
            {
                this.ConvertToXmlBaseFormat(obsevatResult.ObservationCode.Test, setting.ParamName_Text, segmentElement);
            }

            //<<三>>Observation Identifier.
            if (!string.IsNullOrEmpty(obsevatResult.ObservationCode.CodingSystem))
            {
                this.ConvertToXmlBaseFormat(obsevatResult.ObservationCode.CodingSystem, setting.ParamName_CodeSystem, segmentElement);
            }

            //Observation Sub-ID.
            if (!string.IsNullOrEmpty(obsevatResult.ObservationSubId))
            {
                this.ConvertToXmlBaseFormat(obsevatResult.ObservationSubId, setting.ObservationSub_Id, segmentElement);
            }

            //Observation Value.
            if (obsevatResult.ObservationValue != null && obsevatResult.ObservationValue.Count > 0)
            {
                // Every value is written to the same position. When that position has two parts,
                // each call appends a new field element, so three values give three sibling
                // elements with the same name.
                for (int i = 0; i < obsevatResult.ObservationValue.Count; i++)
                {
                    this.ConvertToXmlBaseFormat(obsevatResult.ObservationValue[i], setting.ObservationValue, segmentElement);    
                }
            }

            //<<一>>Units
            if (!string.IsNullOrEmpty(obsevatResult.Units.Id))
            {
                this.ConvertToXmlBaseFormat(obsevatResult.Units.Id, setting.Units_ID, segmentElement);
            }

            //<<二>>Units
            if (!string.IsNullOrEmpty(obsevatResult.Units.Test))
            {
                this.ConvertToXmlBaseFormat(obsevatResult.Units.Test, setting.Units_Text, segmentElement);
            }

            //<<三>>Units
            if (!string.IsNullOrEmpty(obsevatResult.Units.CodingSystem))
            {
                this.ConvertToXmlBaseFormat(obsevatResult.Units.CodingSystem, setting.Units_CodeSystem, segmentElement);
            }

            //Reference Range.
            if (!string.IsNullOrEmpty(obsevatResult.ReferencesRange.LowerLimit) && !string.IsNullOrEmpty(obsevatResult.ReferencesRange.UpperLimit))
            {
                // Both limits give a range such as 3.5-5.5, only a lower limit gives >3.5, and
                // only an upper limit gives <5.5. With neither limit, no reference range element
                // is written.
                string referencesValue = obsevatResult.ReferencesRange.LowerLimit + "-" + obsevatResult.ReferencesRange.UpperLimit;
                this.ConvertToXmlBaseFormat(referencesValue, setting.ReferencesRange, segmentElement);
            }
            else if (!string.IsNullOrEmpty(obsevatResult.ReferencesRange.LowerLimit))
            {
                string referencesValue = ">" + obsevatResult.ReferencesRange.LowerLimit;
                this.ConvertToXmlBaseFormat(referencesValue, setting.ReferencesRange, segmentElement);
            }
            else if (!string.IsNullOrEmpty(obsevatResult.ReferencesRange.UpperLimit))
            {
                string referencesValue = "<" + obsevatResult.ReferencesRange.UpperLimit;
                this.ConvertToXmlBaseFormat(referencesValue, setting.ReferencesRange, segmentElement);
            }

            //Abnormal Test.
            if (!string.IsNullOrEmpty(obsevatResult.AbnormalTest))
            {
                this.ConvertToXmlBaseFormat(obsevatResult.AbnormalTest, setting.AbnormalTest, segmentElement);
            }

            //Observation Result Status.
            if (!string.IsNullOrEmpty(obsevatResult.ObservationResultStatus))
            {
                this.ConvertToXmlBaseFormat(obsevatResult.ObservationResultStatus, setting.ResultStatus, segmentElement);
            }

            // Abnormal Flags.
            if (!string.IsNullOrEmpty(obsevatResult.AbnormalFlags))
            {
                this.ConvertToXmlBaseFormat(obsevatResult.AbnormalFlags, setting.ExceptionFlags, segmentElement);
            }

            //Observation Data as Time.
            if (obsevatResult.ObservationDataAsTime != null)
            {
                this.ConvertToXmlBaseFormat(DateTimeToString(obsevatResult.ObservationDataAsTime.Value), setting.ObsDateTime, segmentElement);
            }

            //User identification.
            if (!string.IsNullOrEmpty(obsevatResult.ObservationUser.PatientID))
            {
                // The observer is written from the PatientID member of ObservationUser, at the
                // ObserverID position.
                this.ConvertToXmlBaseFormat(obsevatResult.ObservationUser.PatientID, setting.ObserverID, segmentElement);
            }
        }


        /// <summary>
        /// 转换为Xml数据格式.
        /// </summary>
        private void ConvertToXmlBaseFormat(string originalData, string setPosition, XmlElement segmentElement)
        {
            // setPosition needs at least two parts separated by '-', such as OBX-1; with fewer,
            // the index used for the field name below is out of range. The first part selects the
            // segment's dictionary, and that indexer throws KeyNotFoundException if the segment is
            // not configured.
            string[] setPositionArry = setPosition.Split('-');
            Dictionary<string, Dictionary<string, string>> segmentDic = xmlDataTypeConfig.hl7TypeDic[setPositionArry[0]];

            // The position OBX-1 becomes the element name OBX.1.
            string fieldName = string.Format("{0}.{1}", setPositionArry[0], setPositionArry[1]);
            XmlElement fieldElement = segmentElement.OwnerDocument.CreateElement(fieldName);
            
            if (setPositionArry.Length == 2)
            {
                // For a two-part position, the field's data type for the current version is looked
                // up. When it is non-empty, the value goes into a child named after that type plus
                // .1 inside the field element; otherwise the text sits directly in the field
                // element.
                if (segmentDic[setPosition] != null && !string.IsNullOrEmpty(segmentDic[setPosition][messageVersion]))
                {   
                    string name = string.Format("{0}.1", segmentDic[setPosition][messageVersion]);
                    XmlElement fieldDataElement = fieldElement.OwnerDocument.CreateElement(name);  
                    fieldDataElement.InnerText = originalData;

                    fieldElement.AppendChild(fieldDataElement);  
                }
                else
                {
                    fieldElement.InnerText = originalData; 
                }

                // Every two-part call appends a new field element, even when one with the same
                // name already exists in the segment.
                segmentElement.AppendChild(fieldElement);            
            }
            else if (setPositionArry.Length == 3)
            {
                string fieldPos = string.Format("{0}-{1}", setPositionArry[0], setPositionArry[1]);
                // For three parts such as OBR-4-2, the type is looked up by the first two parts,
                // OBR-4, and the component element is named with that type followed by .2.
                string fieldDataName = string.Format("{0}.{1}", segmentDic[fieldPos][messageVersion], setPositionArry[2]);
                
                // GetElementsByTagName searches all descendants of the segment. A field element
                // created by an earlier call for the same field is therefore reused, and the new
                // component is appended to the first one found.
                XmlNodeList nodeList = segmentElement.GetElementsByTagName(fieldName);
                if (nodeList.Count > 0)
                {
                    XmlNode node = nodeList.Item(0);
                    XmlElement fieldDataElement = node.OwnerDocument.CreateElement(fieldDataName);  
                    fieldDataElement.InnerText = originalData;

                    node.AppendChild(fieldDataElement);
                }
                else
                {
                    // When no field exists yet, the freshly created field element takes the
                    // component and is attached to the segment; this is how the first component
                    // creates the field that later components join.
                    XmlElement fieldDataElement = fieldElement.OwnerDocument.CreateElement(fieldDataName);  
                    fieldDataElement.InnerText = originalData;

                    fieldElement.AppendChild(fieldDataElement);
                    segmentElement.AppendChild(fieldElement);
                }
            }
            // Positions with more than three parts match neither branch, so nothing is written for
            // them.
            return;
        }
    }
}
