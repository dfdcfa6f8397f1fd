/*
 * Reads a worklist result XML file into PatientInformation objects. GetPatients loads the file and
 * passes each PatientInfo element to ParePatient, which hands each child element to ParseNode.
 * ParseNode stores the child's Key attribute on the patient according to the child's element name,
 * converting units, ages, dates and codes on the way. GetPatientCount loads the same file only to
 * count those elements. Errors are logged through ErrorProcessing and not thrown, so callers get a
 * shorter or empty list, or 0.
 */
using System;
using System.Xml;
using System.Collections;
using IXSANIX.Core.Error;
using IXSANIX.Core.Data;
namespace IXSANIX.Core.UI
{
	/// <summary>
    /// 获取检查结果列表
	/// </summary>
	class DicomResultReader
	{
        /// <summary>
        /// Returns at most count patients, in document order. The limit is checked before each
        /// parse, so a count of 0 or less gives an empty list. i only rises when a patient is
        /// added, so a patient whose parse throws does not use up a slot.
        /// </summary>
        public System.Collections.ArrayList GetPatients(string resultFilePath, int count)
		{
			ArrayList patients = new ArrayList();
			try
			{
				int i = 0;
				// 为了以树的形式查看文档的结构，创建了 XmlDocument 类的新实例 doc。
				System.Xml.XmlDocument doc=new XmlDocument();
				// doc 的 Load 方法载入指定的 XML 文件。
				doc.Load(resultFilePath);
				// Searches all descendants by tag name, so PatientInfo elements at any depth are
				// found.
				XmlNodeList  nodeLists = doc.DocumentElement.GetElementsByTagName(DicomWorkListDll.patientNodeTag);

				foreach(XmlNode node in nodeLists)
				{
					if (i  >= count)
					{
						return patients;
					}
					// This catch confines a malformed PatientInfo element to itself: it is logged
					// and skipped, and the loop continues. The outer catch covers a missing or
					// unparsable file, which yields an empty list.
					try
					{
						PatientInformation patientInfo = ParePatient(node);
						if (patientInfo != null)  
						{
							patients.Add(patientInfo);
							i++;
						}
					}
					catch (Exception e) { ErrorProcessing.WriteErrorLog(e.ToString()); }
				} 
			}
			catch (Exception e)
			{
				ErrorProcessing.WriteErrorLog(e.ToString());
			}
			return patients;
		}

		/// <summary>
		/// 获取检查结果列表的数量
		/// </summary>
        /// <param name="resultFilePath">检查结果列表的路径</param>
		/// <returns>检查结果列表的数量, 发生错误时, 返回0 </returns>
		public int GetPatientCount(string resultFilePath)
		{
			int  count = 0;
			try
			{
				System.Xml.XmlDocument doc=new XmlDocument();
				// doc 的 Load 方法载入指定的 XML 文件。
				doc.Load(resultFilePath);
				// Counts every PatientInfo element, including ones GetPatients skips after a parse
				// error, so this can exceed the number of patients GetPatients returns.
				count = doc.DocumentElement.GetElementsByTagName(DicomWorkListDll.patientNodeTag).Count;
			}
			catch (Exception e)
			{
				ErrorProcessing.WriteErrorLog(e.ToString());
			}
			return  count; 
		}

        /// <summary>
        /// Returns null only for a null node. Children are applied in document order, so if two
        /// children set the same field, the later one wins.
        /// </summary>
        private PatientInformation ParePatient(System.Xml.XmlNode node)
		{
			if (node == null)
				return null;
            PatientInformation patientInfo = new PatientInformation();
			for(XmlNode childNode = node.FirstChild; childNode != null; childNode = childNode.NextSibling)
			{
				ParseNode(patientInfo, childNode);
			}
			return patientInfo;
		}
        private void ParseNode(PatientInformation patientInfo, System.Xml.XmlNode node)
		{
			if (node == null)
				return;
			// The cast throws for a non-element child such as a comment node, which drops the
			// whole patient in GetPatients. GetAttribute returns an empty string when Key is
			// absent, so value is never null.
			string value = ((XmlElement)node).GetAttribute(DicomWorkListDll.valueAttribute);
			string nodeName = node.Name;

			// Names are matched exactly and case-sensitively; a name with no case, such as
			// DCM_Modality, is ignored.
			switch (nodeName)
			{
				case "DCM_PatientID":
					patientInfo.PatientID = value;
					break;
				case "DCM_ScheduledProtocolCodeMeaning":
					patientInfo.ScheduledProtocolCodeMeaning = value;
					break;
				case "DCM_CurrentPatientLocation":
					patientInfo.WardNo = value;
					break;
				case "DCM_ConsultationPurpose":
					patientInfo.ConsultationPurpose = value;
					break;
				case "DCM_ScheduledStationAETitle":
					patientInfo.ScheduledStationAETitle = value;
					break;
				case "DCM_ReferencedSOPClassUID":
					patientInfo.ReferencedSOPClassUID = value;
					break;
				case "DCM_PatientInstitutionResidence":
					patientInfo.SickbedNo = value;
					break;
				case "DCM_AccessionNumber":
                    patientInfo.AppointID = value;
					break;
				case "DCM_RequestedProcedureCodeValue":
					patientInfo.RequestedProcedureCodeValue = value;
					break;
				case "DCM_RequestedProcedureCodeMeaning":
					patientInfo.RequestedProcedureCodeMeaning = value;
					break;
				case "DCM_RequestedProcedureID":
					patientInfo.RequestedProcedureID = value;
					break;
				case "DCM_PatientWeight":
					// An empty or unparsable weight leaves both weight fields unset.
					if (value.Length > 0)
					{
						double temp = 0;
						bool result = double.TryParse(value, out temp);
						if (result)
						{
							value = (temp).ToString();
							patientInfo.BodyWeight = value;
							patientInfo.BodyWeightUnit = "kg"; 
						}
					}
					break;
				case "DCM_AdmissionID":
					patientInfo.VisitID = value;
					break;
				case "DCM_ScheduledProtocolCodeValue":
					patientInfo.ScheduledProtocolCodeValue = value;
					break;
				case "DCM_ScheduledProtocolCodingSchemeDesignator":
					patientInfo.ScheduledProtocolCodingSchemeDesignator = value;
					break;
				case "DCM_ScheduledProcedureStepStartTime":
					patientInfo.ScheduledProcedureStepStartTime = value;
					break;
				case "DCM_ReferencedSOPInstanceUID":
					patientInfo.ReferencedSOPInstanceUID = value;
					break;
				case "DCM_PatientSex":
					patientInfo.PatientSex = value;
					break;
				case "DCM_ScheduledProcedureStepDescription":
					patientInfo.ScheduledProcedureStepDescription = value;
					break;
				case "DCM_PatientName":
					patientInfo.PatientName = value;
					break;
				case "DCM_PatientHeight":
					if (value.Length > 0)
					{
						double temp = 0;
						bool result = double.TryParse(value, out temp);
						if (result)
						{
							// Treats the incoming height as metres, so "1.75" becomes "175" with
							// unit cm.
							temp = temp * 100;
							value = (temp).ToString();
							patientInfo.BodyHeight = value;
							patientInfo.BodyHeightUnit = "cm"; 
						}
					}
					break;
				case "DCM_StudyInstanceUID":
					patientInfo.FileGUID = value;
					break;
				case "DCM_Physician":
					patientInfo.RequestPhysician = value;
					break;
				case "DCM_InstitutionalName":
					patientInfo.PerformedDeptName = value;
					break;
				case "DCM_RequestedProcedureCodingSchemeDesignator":
					patientInfo.RequestedProcedureCodingSchemeDesignator = value;
					break;
				case "DCM_ScheduledProcedureStepID":
					patientInfo.ScheduledProcedureStepID = value;
					break;
				case "DCM_RequestedProcedureDescription":
					patientInfo.RequestedProcedureDescription = value;
					// Any description not listed here, including an empty one, gets the same codes
					// as RestingECG12Lead: class "1", item "1".
					if (value == "RestingECG12Lead")
					{
						patientInfo.ExamClass = "1";
						patientInfo.ExamItem = "1";
					}
					else if (value == "RestingECG15Lead")
					{
						patientInfo.ExamClass = "1";
						patientInfo.ExamItem = "2";
					}
					else if (value == "RestingECG16Lead")
					{
						patientInfo.ExamClass = "1";
						patientInfo.ExamItem = "9";
					}
					else if (value == "RestingECG18Lead")
					{
						patientInfo.ExamClass = "1";
						patientInfo.ExamItem = "11";
					}
					else if (value == "RestingECG9Lead")
					{
						patientInfo.ExamClass = "1";
						patientInfo.ExamItem = "8";
					}
					else if (value == "StressECG")
					{
						patientInfo.ExamClass = "2";
						patientInfo.ExamItem = "6";
					}
					else if(value == "Holter12Lead")
					{
						patientInfo.ExamClass = "3";
						patientInfo.ExamItem = "13";
					}
					else if(value == "Holter3Lead")
					{
						patientInfo.ExamClass = "3";
						patientInfo.ExamItem = "12";
					}
					else
					{
						patientInfo.ExamClass = "1";
						patientInfo.ExamItem = "1";
					}
					break;
				case "DCM_PatientAge":
                    // Only values of 2 to 4 characters are used. All characters but the last are
                    // the number and the last is the unit, so "045Y" gives Age 45 and AgeUnit "Y".
                    // int.Parse throws on non-digits, which drops the patient.
                    if (string.IsNullOrEmpty(value) || (value.Length < 2 || value.Length > 4))
					{
						break;
					}
					int t = int.Parse(value.Substring(0, value.Length - 1));
                    patientInfo.Age = t;
                    patientInfo.AgeUnit = value.Substring(value.Length - 1);
					break;
				case "DCM_ScheduledProcedureStepStartDate":
					{
						string  scheduleDate;
						scheduleDate = value;
						scheduleDate = Common.ProcessScheduleDate(scheduleDate);
                        DateTime temp;
						bool result = DateTime.TryParse(scheduleDate,out temp);
						if (result)
						{
                            patientInfo.ScheduledProcedureStepStartDate = temp;
						}
						else
						{
                            // An unparsable date is stored as null and does not keep any earlier
                            // value.
                            patientInfo.ScheduledProcedureStepStartDate = null;
						}
					}
					break;
				case "DCM_ScheduledProcedureStepLocation":
					patientInfo.ScheduledProcedureStepLocation = value;
					break;
				case "DCM_EthnicGroup":
                    // An empty value becomes null and falls to the default branch. An empty value,
                    // an unlisted group, or a listed one in other letter case is therefore stored
                    // as "UNKNOWN".
                    patientInfo.Race = string.IsNullOrEmpty(value) ? null : value;
					switch(patientInfo.Race)
					{
						case "ASIAN":
						case "BLACK":
						case "CAUCASIAN":
						case "HISPANIC":
						case "INDIAN":
						case "MONGOLIAN":
						case "MALAY":
						case "AMERINDIAN":
						case "PACIFIC":
						case "CHINESE":
						case "ORIENTAL":
						case "OTHER":
						case "ESKIMO":
						case "HAWAIIAN":
						case "UNSPECIFIED":
							break;
						default:
							patientInfo.Race = "UNKNOWN";
							break;
					} 
					break;
				case DicomWorkListDll.patientBirthDateTag:
                    //需要格式化
                    if (value.Length == 8)
                    {
                        // Reads an eight-character value as yyyyMMdd, so "19800315" becomes 15
                        // March 1980. Non-digits or an impossible date throw and drop the patient.
                        patientInfo.BirthDate = new DateTime(Convert.ToInt32(value.Substring(0, 4)),
                                                        Convert.ToInt32(value.Substring(4, 2)),
                                                        Convert.ToInt32(value.Substring(6, 2)));

                        //调用ParseAgeAndUnit方法
						string outAge=CalculateAgeCls.GetAgeString(patientInfo.BirthDate.Value);
                        string outUnit = "";
						// The age and unit are recomputed from the birth date, with a flag that is
						// true when the birth date lies in the future. They overwrite values set
						// earlier from DCM_PatientAge, but a DCM_PatientAge child that comes later
						// overwrites them in turn.
						CalculateAgeCls.ParseAgeAndUnit(outAge, out outAge, out outUnit, DateTime.Now < patientInfo.BirthDate.Value);
						
                        patientInfo.Age = int.Parse(outAge);
						patientInfo.AgeUnit = outUnit;
                    }
					break;
			}
		}
	}
}
