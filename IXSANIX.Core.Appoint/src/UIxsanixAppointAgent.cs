/*
 * Answers XML query requests with XML replies. GetQueryData hands the request bytes to
 * GetAppointTable, which runs one kind of query, chosen by which child element the root holds, and
 * tags the resulting DataTable with a TableName. PackXmlBuffer then parses the same request again
 * and appends a result section and a records section, both chosen by that TableName, before
 * writing the document back out as UTF-8 bytes. For appointment queries that find nothing, the
 * code can ask an HL7 gateway or a DICOM worklist, insert what it finds and query again. Any
 * exception along this path makes GetQueryData return null.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Collections;

using IXSANIX.Core.Data;
using IXSANIX.Core.Appoint;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.UI;
using SolroRio;
using SolroRio.ParameterDefine;
using MultiLanguageLibrary;

namespace IXSANIX.Core.Appoint
{
	/// <summary>
	/// Turns one request document into one reply document: the reply is the request with extra
	/// child elements appended under its root.
	/// </summary>
	public class UIxsanixAppointAgent : UIAppointAgent
	{
		/// <summary>
		/// Static, so every instance shares this table. PackRecordsSection looks up the
		/// AppointCustom1 and AppointCustom2 column names in it to fill the CustomName elements. If
		/// a key is absent, the indexer returns null, ToString throws inside that try block, and
		/// the remaining custom elements of that record are left out.
		/// </summary>
		public static Hashtable hsCustomer = new Hashtable();

		/// <summary>
		/// Returns null for null input and for any exception raised while querying or packing. If
		/// no recognised query element is present, the table is null, packing fails on its
		/// TableName, and the caller also gets null.
		/// </summary>
		public byte[] GetQueryData(byte[] xml_input)
		{
			if( xml_input == null)
				return null;

			try
			{			
				// The table must exist before packing, because both pack steps decide what to
				// write from its TableName, not from the request.
				DataTable appoint_table = this.GetAppointTable(xml_input);
				
				return this.PackXmlBuffer(xml_input,appoint_table);               
				
			}
			catch
			{
				return null;
			}           
		}

		/// <summary>
		/// Parses the request and returns a table whose TableName is one of AppointTable,
		/// DiagnosisTable, ExamFileTable, ExamDepartmentTable, RequestDepartmentTable,
		/// AutoDiagnoseResult or AsyECGTimeResult. It returns null when nothing matched.
		/// </summary>
		private DataTable GetAppointTable(byte[] xml_input)
		{
			DataTable dataTable = null;
			
            //businiss logic 
			AcAppoint acappoint = AcAppoint.GetAcAppoint();
         
			MemoryStream stream = new MemoryStream(xml_input);
			// Setting XmlResolver to null keeps XmlDocument from fetching external resources the
			// document refers to.
			XmlDocument xdoc = new XmlDocument();
			xdoc.XmlResolver = null;
		
			xdoc.Load(stream);

			XmlNode root = xdoc.DocumentElement;
			// Only the first present element in this order is handled: query, DiagnosisQuery,
			// FileQuery, DepartmentQuery, AnalysisQuery, SynDateTimeQuery. Later ones are ignored
			// even when present.
			XmlNode queryNode = root.SelectSingleNode("query");
			XmlNode diagnosisQueryNode = root.SelectSingleNode("DiagnosisQuery");
			XmlNode fileQueryNode = root.SelectSingleNode("FileQuery");
			XmlNode deptQueryNode = root.SelectSingleNode("DepartmentQuery");
			XmlNode AnalysisQueryId = root.SelectSingleNode("AnalysisQuery");
			XmlNode SynDateTimeQuery = root.SelectSingleNode("SynDateTimeQuery ");
			
			// In this branch ExamStartDate, ExamEndDate, Modality, ExamDepartment,
			// PerformingPhysician, PatientName and PatientID must exist, since their InnerText is
			// read without a null check. RequestDepartment, RequestID, ExamID, Count, ExamItem and
			// DeviceNo may be absent.
			if(queryNode != null)
			{
				XmlNode deviceNode = root.SelectSingleNode("query/DeviceNo");
				XmlNode startDateNode = root.SelectSingleNode("query/ExamStartDate");
				// An empty date becomes DateTime.MinValue. Other text is parsed with
				// Convert.ToDateTime under the current culture, and text that does not parse
				// throws, so the whole request yields null.
				DateTime startDate = !string.IsNullOrEmpty(startDateNode.InnerText)?System.Convert.ToDateTime(startDateNode.InnerText):System.DateTime.MinValue;
				XmlNode endDateNode = root.SelectSingleNode("query/ExamEndDate");
				DateTime endDate = !string.IsNullOrEmpty(endDateNode.InnerText)?System.Convert.ToDateTime(endDateNode.InnerText):System.DateTime.MinValue;
				XmlNode moralityNode = root.SelectSingleNode("query/Modality");
				string morality = moralityNode.InnerText;
				XmlNode examDeptNode = root.SelectSingleNode("query/ExamDepartment");
				string examDept = examDeptNode.InnerText;
				XmlNode performingPhysicianNode = root.SelectSingleNode("query/PerformingPhysician");
				string performingPhysician = performingPhysicianNode.InnerText;
				XmlNode patientNameNode = root.SelectSingleNode("query/PatientName");
				string patientName = patientNameNode.InnerText;
				XmlNode requestDepartmentNode = root.SelectSingleNode("query/RequestDepartment");//申请科室
				string requestDept = "";
				if(requestDepartmentNode != null)
					requestDept= requestDepartmentNode.InnerText;
				
				XmlNode patientIDNode = root.SelectSingleNode("query/PatientID");
				string patientID = null;
				string examID = null;            
				string visitNo = null;
				string appointID = null;
				// The row limit is passed on as a string. It keeps the default "200" unless Count
				// parses as an int: "50" gives "50", while "abc" leaves "200".
				string count = "200";
				string EXAMITEM = null;
	
				XmlNode requestIDNode = root.SelectSingleNode("query/RequestID");
				if (requestIDNode != null)
					appointID = requestIDNode.InnerText;
				XmlNode ExamIDNode = root.SelectSingleNode("query/ExamID");
				if (ExamIDNode != null)
					examID = ExamIDNode.InnerText;
				XmlNode countNode = root.SelectSingleNode("query/Count");
				if (countNode != null)
				{
					string scount = countNode.InnerText;
					int countInt = 0;
					if ( int.TryParse(scount,out countInt))
						count = scount;
				}
				XmlNode examItemNode = root.SelectSingleNode("query/ExamItem");
				if (examItemNode != null)
					EXAMITEM = examItemNode.InnerText;
				//BEGIN_20100204 按患者号查询
				string strExamStatus = null;
				// A non-empty PatientID is routed by the IDTypeFromECG setting. "0" and "99" use
				// it as the patient id, "1" as the exam id, "3" as the patient name (replacing the
				// PatientName element), "4" as the visit number and "5" as the appointment id. Any
				// other value leaves the text unused.
				if (!string.IsNullOrEmpty(patientIDNode.InnerText))
				{
					IXSANIX.Core.Data.SystemSetting systemSetting = new IXSANIX.Core.Data.SystemSetting();
					switch(systemSetting.IDTypeFromECG)
					{
						case "0" : 		patientID = patientIDNode.InnerText;
										break;
						case "1" : 		examID = patientIDNode.InnerText;
										break;
						case "3" : 		patientName = patientIDNode.InnerText;
										break;
						case "4" : 		visitNo = patientIDNode.InnerText;
										break;
						case "5" : 		appointID = patientIDNode.InnerText;
										break;
						case "99" : 	patientID = patientIDNode.InnerText;
										break;
					}
					// In this branch strExamStatus stays null, so DeviceNo plays no part when a
					// patient identifier was given.
					dataTable = acappoint.GetAppointTable(patientID,startDate,endDate,patientName,
						strExamStatus,morality,examDept,performingPhysician,visitNo,examID,
						appointID,requestDept,count,EXAMITEM);
				    //添加时间戳匹配 2009-07-02
                    if(dataTable.Rows.Count>1)
                    {
                       string status= dataTable.Compute("max(order_date_time)","").ToString();
                       foreach(DataRow row in dataTable.Rows)
					   {
						   if(row["order_date_time"].ToString()!=status)
							   row.Delete();
                       }
                       // AcceptChanges commits the row deletions, so the dropped rows are gone
                       // before the row count below and before packing.
                       dataTable.AcceptChanges() ;
                    }
				}
					//END_20100204
                else if (deviceNode != null)
				{
					// When IsDistinguishDataSource is on, the DeviceNo text is passed in the
					// exam-status position of the query. An empty DeviceNo skips the query and
					// yields an empty table without columns.
					if (IXSANIXDataCenter.Default.SystemSetting.IsDistinguishDataSource)
					{
						strExamStatus = deviceNode.InnerText;
						if (!string.IsNullOrEmpty(strExamStatus))
						{
							dataTable = acappoint.GetAppointTable(patientID,startDate,endDate,patientName,
								strExamStatus,morality,examDept,performingPhysician,visitNo,examID,
								appointID,requestDept,count,EXAMITEM);
						}
						else
						{
							// With zero rows this table still takes the HIS fallback below, and
							// later an empty records element is written.
							dataTable = new DataTable();
							dataTable.Reset();
						}
					}
					else
					{
						dataTable = acappoint.GetAppointTable(patientID,startDate,endDate,patientName,
							strExamStatus,morality,examDept,performingPhysician,visitNo,examID,
							appointID,requestDept,count,EXAMITEM);
					}
				}
				else
				{
					// With neither a patient identifier nor a DeviceNo element, the query uses
					// only the filters read above.
					dataTable = acappoint.GetAppointTable(patientID,startDate,endDate,patientName,
						strExamStatus,morality,examDept,performingPhysician,visitNo,examID,
						appointID,requestDept,count,EXAMITEM);
				}
                // An empty result triggers a lookup in an outside system. The HL7 gateway is
                // preferred when its setting is "True" and UI.Common.IsHL7 holds; otherwise the
                // DICOM worklist is used if enabled and UI.Common.IsDicom holds. If neither
                // applies, the empty table is returned.
                if(dataTable.Rows.Count <1)
                {
					#region 查HIS
					UI.Setting.DicomWorkList dicomWork = new UI.Setting.DicomWorkList();
					if (UI.HL7Common.getHL7Setting("EnableHL7Gateway") == "True" && UI.Common.IsHL7)
                    {
						// Sends a patient-id query through the HIS integration and registers
						// GetQueryResult as the callback that writes returned patients into the
						// exam master. The local query is then repeated until those rows show up.
						UI.HisIntegrate.Init();
						QueryCondition condition = new QueryCondition();
						condition.queryId = IXSANIXDataCenter.Default.User;
						condition.queryInfor.Add(new QueryInfor { queryType = QueryType.PatientId, Value = patientID });
                        UI.HisIntegrate.GetInstance().QueryPatientInfor(condition);
						UI.HisIntegrate.GetInstance().SetQueryResultProcess(GetQueryResult);
						// Polls up to 30 times. Each round waits 100 ms, queries, and then waits
						// 1900 ms, so about 2 s per round and roughly 60 s in total, blocking this
						// thread. It stops at the first non-empty result.
						int outTime = 30;
						while (outTime > 0)
						{
							System.Threading.Thread.Sleep(100);
							dataTable = acappoint.GetAppointTable(patientID,startDate,endDate,patientName,
								strExamStatus,morality,examDept,performingPhysician,visitNo,examID,
								appointID,requestDept,count,EXAMITEM);
							if (dataTable.Rows.Count > 0)
								break;
							outTime--;
							System.Threading.Thread.Sleep(1900);
						}
						
					}
                    else if (dicomWork.UseDicomWorkList && UI.Common.IsDicom)
					{
						DicomWorklistExport dicom = new DicomWorklistExport();
						// The fourteen entries are positional for GetPatients: server address and
						// the two AE settings at 0 to 2, patient id at 3, today's date as yyyyMMdd
						// at 8, modality "ECG" at 9, and the rest empty strings.
						string[] senddicomparam = new string[14];
						senddicomparam[0] = dicomWork.ServerIP;
						senddicomparam[1] = dicomWork.braletiaAE_S;
						senddicomparam[2] = dicomWork.AEHead;
						senddicomparam[3] = patientID;
						senddicomparam[4] = "";
						senddicomparam[5] = "";
						senddicomparam[6] = "";
						senddicomparam[7] = "";
						senddicomparam[8] = System.DateTime.Now.ToString("yyyyMMdd");
						senddicomparam[9] = "ECG";
						senddicomparam[10] = "";
						senddicomparam[11] = "";
						senddicomparam[12] = "";
						senddicomparam[13] = "";
						uint port = dicomWork.Port;
						string s = "";
						System.Collections.ArrayList list = dicom.GetPatients(senddicomparam, port, out s);
						if (list != null && list.Count >= 1)
						{
                            PatientInformation NPInformation = null;
                            // If no entry matches, the loop leaves the last entry in
                            // NPInformation, which is why the condition below checks the id again
                            // before using it.
                            for (int i = 0; i < list.Count; i++)
                            {
                                NPInformation = list[i] as PatientInformation;
                                if (NPInformation.PatientID == patientID)
                                {
                                    break;
                                }
                            }
                            if (NPInformation != null && NPInformation.PatientID == patientID)
                            {
							List<AppointInfor> patientAppintInfo = new List<AppointInfor>();
							AppointInfor appoint = new AppointInfor();
							appoint.OrderType = OrderType.New;
							UI.Setting.FormPatientInfoSetting patientInfoSetting = new UI.Setting.FormPatientInfoSetting();
							// With the Name setting on, a DICOM "Family^Given" value is split:
							// "Smith^John" gives family "Smith" and given "John", while "John"
							// alone gives given "John" and an empty family name. With the setting
							// off, every caret becomes a space and the whole value goes to
							// FamilyName, for example "Smith John".
							if (patientInfoSetting.Name)
							{
								string GivenName = string.Empty;
								string FamilyName = string.Empty;
								string[] NameParts = NPInformation.PatientName.Split('^');
								if (NameParts != null)
								{
									if (NameParts.Length > 1)
									{
										GivenName = NameParts[1].ToString();
										FamilyName = NameParts[0].ToString();
									}
									else
									{
										GivenName = NameParts[0].ToString();
									}
									appoint.patientInfor.GivenName = GivenName;
									appoint.patientInfor.FamilyName = FamilyName;
								}
							}
							else
							{
								appoint.patientInfor.FamilyName = NPInformation.PatientName.Replace('^',' ');
							}
							// Overwrites the FileGUID shared through UI.Common with the one from
							// the worklist entry, so other code reading it sees this patient's
							// value.
							UI.Common.FileGUID = string.Empty;
							UI.Common.FileGUID = NPInformation.FileGUID;
							appoint.appointId = NPInformation.AppointID;
							appoint.patientInfor.Age = NPInformation.Age;
							appoint.patientInfor.PatientID = NPInformation.PatientID;
							if (NPInformation.BirthDate.HasValue)
							{
								appoint.patientInfor.DoB = NPInformation.BirthDate.Value;
							}
							if (!string.IsNullOrEmpty(NPInformation.PatientSex))
							{
								// "M" maps to Male, "F" to Female and any other non-empty code to
								// Unknown. An empty code leaves the default set by AppointInfor.
								appoint.patientInfor.Gender = NPInformation.PatientSex == "M" ? Gender.Male : NPInformation.PatientSex == "F" ? Gender.Female : Gender.Unknown;
							}
							if (!string.IsNullOrEmpty(NPInformation.ConsultationPurpose))
							{
								appoint.AppointReason = NPInformation.ConsultationPurpose;
							}
							if (!string.IsNullOrEmpty(NPInformation.WardNo))
							{
								appoint.patientInfor.AssignedLocation.Region = NPInformation.WardNo;
							}
							if (!string.IsNullOrEmpty(NPInformation.SickbedNo))
							{
								appoint.patientInfor.AssignedLocation.BedNo = NPInformation.SickbedNo;
							}
							patientAppintInfo.Add(appoint);
							// Inserts the new order first and then runs the same query again, so
							// the reply comes from the database rows rather than from the worklist
							// object.
							HL7Common.HL7InforInsertExamMaster(patientAppintInfo);
							dataTable = acappoint.GetAppointTable(patientID, startDate, endDate, patientName,
								strExamStatus, morality, examDept, performingPhysician, visitNo, examID,
								appointID, requestDept, count, EXAMITEM);
                            }
						}
					}
					#endregion
                }
                // This name is what PackResultSection and PackRecordsSection compare against to
                // choose the appointment layout.
                dataTable.TableName = "AppointTable";
                if (dataTable != null)
                {
                    // Replaces the stored patient source and department values with display text.
                    // GetPatientSourceName returns an empty string for unknown codes, so such
                    // sources come out blank.
                    for (int i = 0; i < dataTable.Rows.Count;i++)
                    {
                        dataTable.Rows[i]["patient_source_name"] = GetPatientSourceName(dataTable.Rows[i]["patient_source_name"].ToString());
                        dataTable.Rows[i]["dept_name"] = GetDeptName(dataTable.Rows[i]["dept_name"].ToString());
                    }
                }
                
                // SystemSetting.xml is read again on every appointment query; only the value "1"
                // turns on the name reordering in ReplaceChar.
                string name = GetNameSplitChar();
                if (name == "1")
                {
                    dataTable = this.ReplaceChar(dataTable);
                }
            }
			else if(diagnosisQueryNode != null)
			{
				XmlNode ecgtitleNode = root.SelectSingleNode("DiagnosisQuery/ECGTitle");
				string ecgTitle = ecgtitleNode.InnerText;
				int diagnosticCount = 100;
				dataTable = acappoint.GetDiagnosisInfo(ecgTitle,ref diagnosticCount);
				dataTable.TableName ="DiagnosisTable";
				// Appends a trailer row whose first column holds the total count.
				// PackResultSection reports it as TotalCount and gives Rows.Count minus one as
				// Message, and PackRecordsSection stops before this row. Five data rows plus the
				// trailer give Message "5".
				dataTable.Rows.Add(diagnosticCount.ToString());
			}
			else if (fileQueryNode != null)
			{
				XmlNode titleNode = root.SelectSingleNode("FileQuery/ECGTitle");
				string ecgTitle =titleNode.InnerText;
				
				XmlNode patientIDNode = root.SelectSingleNode("FileQuery/PatientID");
				string patientID =patientIDNode.InnerText;

				// Both values become folder path segments. A name that is rejected makes
				// GetAppointTable throw, and GetQueryData then returns null.
				if (!IsSingleFolderName(ecgTitle) || !IsSingleFolderName(patientID))
					throw new ArgumentException("Invalid folder name in FileQuery.");

				dataTable = acappoint.GetExamFileTable(patientID);

				//renaming and downloading filetable to local
				AccessFile.AccessFile accessFile = new IXSANIX.Core.AccessFile.AccessFile();
				// The file table is handed over with both folder names before the trailer row
				// below is added, so the download sees only real file rows.
				accessFile.DownloadToLocalFtp(dataTable,ecgTitle,patientID);

				dataTable.TableName ="ExamFileTable";
				// The trailer row carries the download subfolder, which PackResultSection writes
				// as SubFolder with Rows.Count minus one as Message. PackRecordsSection has no
				// case for ExamFileTable, so no per-file records are written.
				dataTable.Rows.Add(@"/BRALETIA110DOWNLOAD/"+ecgTitle+"/"+patientID);
			}
			else if(deptQueryNode != null)
			{
				// DepartmentType is required. Only "ExamDepartment" and "RequestDepartment"
				// produce a table; any other value leaves it null, and the reply becomes null.
				XmlNode examDeptTypeNode = root.SelectSingleNode("DepartmentQuery/DepartmentType");
				string departmentType ="";
                 
				departmentType = examDeptTypeNode.InnerText;

				if (departmentType == "ExamDepartment")
				{
					AcRgExam acRgExam =  AcRgExam.GetAcRgExam();
					dataTable = acRgExam.GetDeptListTable();
					dataTable.TableName ="ExamDepartmentTable";
				}
				else if (departmentType== "RequestDepartment")
				{ 
					AcUcStatistic acDis = IXSANIX.Core.AccessData.AcUcStatistic.GetAcUcStatisticInstance();
					dataTable = acDis.GetReqDeptList();
					dataTable.TableName ="RequestDepartmentTable";
				}
			}
			else if(AnalysisQueryId!=null)
			{
				XmlNode fileguidnd=root.SelectSingleNode("AnalysisQuery/fileGUID");
				if(fileguidnd!=null)
				{
					// Single quotes are doubled before the value is placed inside the quoted where
					// clause, so ab'c becomes ab''c.
					string fileguid=fileguidnd.InnerText.Replace("'", "''");
					AcDiagnosing acdiagn =AcDiagnosing.GetAcDiagnosing ();
					dataTable=acdiagn.GetDiagnoseResult (" where file_guid='"+fileguid +"'");
					dataTable.TableName ="AutoDiagnoseResult" ;
				}
			}
			else if(SynDateTimeQuery!=null)
			{
				XmlNode AsyCodeIndication=root.SelectSingleNode("SynDateTimeQuery/ECGTitle");
				if(AsyCodeIndication!=null)
				{
					string Indication  =AsyCodeIndication.InnerText ;
					// The table holds no data; only its name matters, because PackResultSection
					// builds the reply from settings and the current time. Without an ECGTitle
					// element the table stays null.
					dataTable=new DataTable("AsyECGTimeResult");
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Accepts an empty string, or a name free of invalid file-name characters that is not made
		/// only of dots. null, "a/b" ('/' is in the invalid set) and ".." are rejected; "" and
		/// "A12" pass.
		/// </summary>
		private static bool IsSingleFolderName(string name)
		{
			if (name == null)
				return false;
			if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
				return false;
			return name.Length == 0 || name.Trim('.').Length > 0;
		}

		/// <summary>
		/// HIS result callback. It returns false when no patient came back; otherwise each patient
		/// becomes a new order, and all of them are inserted into the exam master in one call.
		/// </summary>
		private bool GetQueryResult(QueryResult result)
		{
			string NoticeType = IXSANIXDataCenter.Default.User;
			if (result.patientInfor.Count < 1)
			{
				return false;
			}
			List<AppointInfor> patientAppintInfo = new List<AppointInfor>();
			for (int i = 0; i < result.patientInfor.Count; i++)
			{
				AppointInfor appoint = new AppointInfor();
				appoint.patientInfor = result.patientInfor[i];
				appoint.OrderType = OrderType.New;
				patientAppintInfo.Add(appoint);
			}
			HL7Common.HL7InforInsertExamMaster(patientAppintInfo);
			return true;
		}

        /// <summary>
        /// 用于处理数据库中项目名称和 界面显示不一致的情况，目前唯一的不一致情况是门诊心电图
        /// </summary>
        /// <param name="name">查询出来的dept_name的值</param>
        /// <returns></returns>
        string GetDeptName(string name)
        {
            // Only this exact stored value is translated; every other name is returned unchanged.
            if (name == "Outpatient ECG Dept.")
            {
                return MultiLanguageSet.GetString("dept_name", "门诊心电图室");
            }
            else
                return name;
        }
        /// <summary>
        /// Maps the three stored source codes to localised text. Any other code, including an empty
        /// one, yields an empty string, not the code itself.
        /// </summary>
        public static string GetPatientSourceName(string code)
        {
            string text = "";
            switch (code)
            {
                case "Inpatient":

                    text = MultiLanguageSet.GetString("oi_attr_code2", "住院");
                    break;
                case "Outpatient":
                    text = MultiLanguageSet.GetString("oi_attr_code1", "门诊");
                    break;
                case "Physical Exam":
                    text = MultiLanguageSet.GetString("TJ_LeadMode9", "体检");
                    break;

            }
            return text;
        }
        /// <summary>
        ///将姓名中的^替换为逗号,并交换前后两部分的顺序
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        DataTable ReplaceChar(DataTable table)
        {
            // Changes the given table in place and returns the same instance. A name with more
            // than one separator keeps only its first two parts: "A^B^C" becomes "B,A". Commas
            // already in the name also count as split points, so "A,B^C" becomes "B,A".
            DataTable dt = table;

            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
					if (dt.Rows[i]["patient_name"] != null)
					{
                        string name = dt.Rows[i]["patient_name"].ToString();
                        if (name.Contains("^"))
                        {
                            name = name.Replace("^", ",");
                            string[] n = name.Split(',');
                            dt.Rows[i]["patient_name"] = n[1] + "," + n[0];
                        }
					}
                }
            }
            return dt;
        }
		/// <summary>
		/// Returns the text of the first IsQueryHISActive element in SystemSetting.xml under the
		/// application base directory. A missing file or missing element throws inside the try, and
		/// the empty string is returned.
		/// </summary>
		private string GetIsQueryHISActively()
		{
			try
			{
				string fileName = AppDomain.CurrentDomain.BaseDirectory + @"\" + "SystemSetting.xml";
				XmlDocument xdoc = new XmlDocument();

				xdoc.LoadXml(System.IO.File.ReadAllText(fileName));
				XmlNodeList nodeList;
				nodeList = xdoc.GetElementsByTagName("IsQueryHISActive");
				if (nodeList != null)
				{
					return nodeList.Item(0).InnerText;
				}
				return "";
			}
			catch
			{ }
			return "";
		}
        /// <summary>
        /// Same lookup as above for the NameSplit element. Any read or parse failure, or an absent
        /// element, gives an empty string, which leaves names untouched.
        /// </summary>
        private string GetNameSplitChar()
        {
            try
            {
                string fileName = AppDomain.CurrentDomain.BaseDirectory + @"\" + "SystemSetting.xml";

                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(System.IO.File.ReadAllText(fileName));
                XmlNodeList nodeList;

                nodeList = xdoc.GetElementsByTagName("NameSplit");

                if (nodeList != null)
                {
                    return (nodeList.Item(0)).InnerText;
                }
                else
                    return "";
            }
            catch
            { }
            return "";
        }

		private byte[] PackXmlBuffer(byte[] xml_input,DataTable appoint_table)
		{
			// Wraps the original request bytes again, because the reply is built by extending the
			// request document itself.
			MemoryStream xml_stream_input = new MemoryStream(xml_input);

			MemoryStream xml_stream_output = this.PackXmlStream(xml_stream_input,appoint_table);

			Byte[] xml_output = new Byte[xml_stream_output.Length];
			
			xml_stream_output.Position = 0;

			// Copies the whole output stream into the array; the Int32 conversion limits the reply
			// to what fits in a single byte array.
			xml_stream_output.Read(xml_output,0,Convert.ToInt32(xml_stream_output.Length));
			
			return xml_output;
		}

		private MemoryStream PackXmlStream(MemoryStream xml_stream_input,DataTable appoint_table)
		{           
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			// Reloaded with the resolver cleared, matching the parse in GetAppointTable.
			doc.Load(xml_stream_input);
			
			// The result section must be added before the records section. For diagnosis replies
			// PackRecordsSection looks up the DiagnosisQueryResult node that this call creates.
			this.PackResultSection(doc,appoint_table);
			this.PackRecordsSection(doc,appoint_table);

			MemoryStream xml_stream_output = new MemoryStream();
			XmlWriterSettings xws = new XmlWriterSettings();
			// UTF8Encoding(false) writes no byte order mark at the start of the reply.
			xws.Encoding = new UTF8Encoding(false);
			XmlWriter writer = XmlWriter.Create(xml_stream_output, xws);
			doc.Save(writer);

			return xml_stream_output;
		}
        //pack the datatable to xmldocument
		private void PackRecordsSection(XmlDocument doc,DataTable appoint_table)
		{
			// Each branch appends its records container under the request's root. A TableName with
			// no branch here, such as ExamFileTable or AsyECGTimeResult, adds no records.
			XmlNode root = doc.DocumentElement;
			if(appoint_table.TableName =="AppointTable")
			{
				XmlElement records = doc.CreateElement("records");
				root.AppendChild(records);
				foreach(DataRow row in appoint_table.Rows)
				{
					XmlElement recordElem = doc.CreateElement("record");
					//-------------------serialNo-----------------------
					XmlElement serialNoElem = doc.CreateElement("SerialNO");
					serialNoElem.InnerText = Convert.ToString(row["EXAM_ID"]);
					recordElem.AppendChild(serialNoElem);

					//---------------------patientID---------------
					XmlElement patientIDElem = doc.CreateElement("PatientID");
					// The PatientID element uses the same IDTypeFromECG mapping as the query, but
					// here "99" and any unknown value fall back to the PATIENT_ID column.
					string query_type = IXSANIXDataCenter.Default.SystemSetting.IDTypeFromECG;
					switch(query_type)
					{
						case "0":      patientIDElem.InnerText = row["PATIENT_ID"].ToString();
										break;
						case "1" :     patientIDElem.InnerText = Convert.ToString(row["EXAM_ID"]);
										break;

						case "3" :     patientIDElem.InnerText = row["PATIENT_NAME"].ToString();
										break;

						case "4" :     patientIDElem.InnerText = row["VISIT_ID"].ToString();
										break;

						case "5" :     patientIDElem.InnerText = row["APPOINT_ID"].ToString();
										break;

						default:		patientIDElem.InnerText = row["PATIENT_ID"].ToString();
										break;

					}

					IXSANIX.Core.Data.SystemSetting systemsetting = new IXSANIX.Core.Data.SystemSetting();

					//------------------15 18 public-------------
					if (row["EXAM_ITEM"].ToString().Trim() =="2")
					{
                        if (systemsetting.Merger15Or18 == "1")
                        {
                            patientIDElem.InnerText = patientIDElem.InnerText + "^15";
                        }
                        else
                        {
                            patientIDElem.InnerText = patientIDElem.InnerText;
                        }
					}
					else if(row["EXAM_ITEM"].ToString().Trim()=="11")
					{
                        if (systemsetting.Merger15Or18 == "1")
                        {
                            patientIDElem.InnerText = patientIDElem.InnerText + "^18";
                        }
                        else
                        {
                            patientIDElem.InnerText = patientIDElem.InnerText;
                        }
					}

					recordElem.AppendChild(patientIDElem);

					//----------------patientName---------------------
					XmlElement patientNameElem = doc.CreateElement("PatientName");
					patientNameElem.InnerText = row["PATIENT_NAME"].ToString();
					recordElem.AppendChild(patientNameElem);
					//----------------patientSex----------------------
					XmlElement patientSexElem = doc.CreateElement("PatientSex");
					patientSexElem.InnerText =row["SEX"].ToString();
					recordElem.AppendChild(patientSexElem);

					//---------------patientAge------------------------
					XmlElement patientAgeElem = doc.CreateElement("PatientAge");
					patientAgeElem.InnerText =row["AGE"].ToString();
					recordElem.AppendChild(patientAgeElem);

					XmlElement patientAgeUnitNode = doc.CreateElement("PatientAgeUnit");
					patientAgeUnitNode.InnerText = row["AGE_UNIT"].ToString();
					recordElem.AppendChild(patientAgeUnitNode);

					//----------------patientBirthDate-----------------
					XmlElement patientBirthDateElem = doc.CreateElement("PatientBirthDate");
					// A null birth date still produces an empty PatientBirthDate element, so every
					// record has the same set of child elements.
					if (row["DATE_OF_BIRTH"]!=DBNull.Value)
					{
						patientBirthDateElem.InnerText = Convert.ToDateTime(row["DATE_OF_BIRTH"]).ToString("yyyy-MM-dd");
					}
					recordElem.AppendChild(patientBirthDateElem);

					//----------------examDepartment-------------------
					XmlElement examDeptElem = doc.CreateElement("ExamDepartment");
					examDeptElem.InnerText = row["DEPT_NAME"].ToString();
					recordElem.AppendChild(examDeptElem);

					//---------------requestDept----------------------
					XmlElement requestDeptElem = doc.CreateElement("RequestDepartment");
					requestDeptElem.InnerText = row["REQ_DEPT_NAME"].ToString();
					recordElem.AppendChild(requestDeptElem);
        
					//----------------requestDate----------------------
					XmlElement requestDateElem = doc.CreateElement("RequestDate");
					if (row["ORDER_DATE_TIME"].ToString() != "")
					{
						// In a custom format ':' is the culture's time separator, which some
						// cultures render as '.'; the Replace turns such dots back into colons.
						requestDateElem.InnerText = Convert.ToDateTime(row["ORDER_DATE_TIME"]).ToString("yyyy-MM-dd HH:mm:ss").Replace('.',':');
					}
					else
					{
						requestDateElem.InnerText = "";
					}
					recordElem.AppendChild(requestDateElem);

					//---------------requestID-------------------------
					XmlElement appointmentIDElem = doc.CreateElement("RequestID");
					appointmentIDElem.InnerText = row["APPOINT_ID"].ToString();
					recordElem.AppendChild(appointmentIDElem);

					//--------------priority---------------------------
					XmlElement priorityElem = doc.CreateElement("Priority");
					priorityElem.InnerText = row["PRIORITY_Name"].ToString();
					recordElem.AppendChild(priorityElem);
					
					//--------------examItem----------------
					XmlElement examItemElem = doc.CreateElement("ExamItem");
					examItemElem.InnerText = row["EXAM_ITEM_code"].ToString();
					recordElem.AppendChild(examItemElem);

					//-----------------------"clinicalDiagonsis"-------------
					XmlElement fieldElem = doc.CreateElement("DoctorAdvice");
					// Only DOCTOR_ADVICE, WARD_NO and SICKBED_NO are checked before reading. Every
					// other column is read directly, so a missing column throws and the whole
					// request yields null.
					if (appoint_table.Columns.Contains("DOCTOR_ADVICE"))
					{
						fieldElem.InnerText = row["DOCTOR_ADVICE"].ToString();
					}
					recordElem.AppendChild(fieldElem);
					//-------------------ward_no-------------------
					XmlElement wardNo = doc.CreateElement("WardNo");
					if (appoint_table.Columns.Contains("WARD_NO"))
					{
						wardNo.InnerText = row["WARD_NO"].ToString();
					}
					recordElem.AppendChild(wardNo);
					//------------------sickbed_no---------------
					XmlElement sickBedNo = doc.CreateElement("SickBedNo");
					if (appoint_table.Columns.Contains("SICKBED_NO"))
					{
						sickBedNo.InnerText = row["SICKBED_NO"].ToString() ;
					}
					recordElem.AppendChild(sickBedNo);
					//--------------"patientHeight------------------"
					XmlElement heightElem = doc.CreateElement("Height");
					heightElem.InnerText = row["BODY_HEIGHT"].ToString();
					recordElem.AppendChild(heightElem);
					//--------------"patientHeightunit--------------"
					XmlElement heightUnitElem = doc.CreateElement("HeightUnit");
					heightUnitElem.InnerText = row["BODY_HEIGHT_UNIT_NAME"].ToString();
					recordElem.AppendChild(heightUnitElem);
					//--------------"patientWeight------------------"
					XmlElement weightElem = doc.CreateElement("Weight");
					weightElem.InnerText = row["BODY_WEIGHT"].ToString();
					recordElem.AppendChild(weightElem);
					//--------------"patientWeightunit--------------"
					XmlElement weightUnitElem = doc.CreateElement("WeightUnit");
					weightUnitElem.InnerText = row["BODY_WEIGHT_UNIT_NAME"].ToString();
					recordElem.AppendChild(weightUnitElem);
					//--------------"diastolic public--------------"
					XmlElement diastoleBPElem = doc.CreateElement("DiastolicBP");
					diastoleBPElem.InnerText = row["DIASTOLIC_PRESSURE"].ToString();
					recordElem.AppendChild(diastoleBPElem);
					//--------------"systolic bp-------------------"
					XmlElement systoleElem = doc.CreateElement("SystolicBP");
					systoleElem.InnerText = row["SYSTOLIC_PRESSURE"].ToString();
					recordElem.AppendChild(systoleElem);
					//-------------"bpUnit-------------------------"
					XmlElement bpUnitElem = doc.CreateElement("BPUnit");
					bpUnitElem.InnerText = row["PRESSURE_UNIT_NAME"].ToString();
					recordElem.AppendChild(bpUnitElem);
					//------------"race"---------------------------
					XmlElement raceElem = doc.CreateElement("Race");
					raceElem.InnerText = row["race_flag"].ToString();
					recordElem.AppendChild(raceElem);
					//------------------pacemaker --------------------
					XmlElement pacemakderElem = doc.CreateElement("Pacemaker");
					pacemakderElem.InnerText = row["PACEMAKE"].ToString();
					recordElem.AppendChild(pacemakderElem);
					//------------------DrugsTaken-------------------
					XmlElement DrugsElem = doc.CreateElement("DrugsTaken");
					DrugsElem.InnerText=row["medicine_history"].ToString() ;
					recordElem.AppendChild(DrugsElem);

					// The custom settings name columns of the row. Their display titles come from
					// the shared hsCustomer table and their values from the row itself.
					IXSANIX.Core.Data.SystemSetting Setting = new SystemSetting();
					try
					{
                        //得到显示项目的标示
                        Hashtable ht = hsCustomer;

                        ////得到显示的项目

                        XmlElement Customer1 = doc.CreateElement("CustomName1");
						XmlElement CustomerContent1 = doc.CreateElement("CustomContent1");
						if (!string.IsNullOrEmpty(Setting.AppointCustom1))
						{
                            Customer1.InnerText = ht[Setting.AppointCustom1].ToString();
							CustomerContent1.InnerText = row[Setting.AppointCustom1].ToString();
						}
						recordElem.AppendChild(Customer1);
						recordElem.AppendChild(CustomerContent1);

						XmlElement Customer2 = doc.CreateElement("CustomName2");
						XmlElement CustomerContent2 = doc.CreateElement("CustomContent2");
						if (!string.IsNullOrEmpty(Setting.AppointCustom2))
						{
                            Customer2.InnerText = ht[Setting.AppointCustom2].ToString();
							CustomerContent2.InnerText = row[Setting.AppointCustom2].ToString();
						}
						recordElem.AppendChild(Customer2);
						recordElem.AppendChild(CustomerContent2);
					}
					catch
					{
					}

					records.AppendChild(recordElem);
				}
			}
			else if(appoint_table.TableName =="DiagnosisTable")
			{
				XmlElement diagnosisQueryRecords = doc.CreateElement("DiagnosisQueryRecords");
                Hashtable hsSignatures = new Hashtable();
				root.AppendChild(diagnosisQueryRecords);
				int rows=0;
                // The last row is the count trailer added in GetAppointTable, so the loop breaks
                // when it reaches it. With 4 rows, rows 1 to 3 are written.
                foreach (DataRow row in appoint_table.Rows)
                {
                    rows++;
                    if (rows == appoint_table.Rows.Count)
                        break;
					XmlElement OneDiagnosisQuery = doc.CreateElement("record");
					//---SourceFileGUID ---
					XmlElement SourceFileGUIDElem = doc.CreateElement("SourceFileGUID");
					SourceFileGUIDElem.InnerText =Convert.ToString(row["FILE_GUID"]);
					OneDiagnosisQuery.AppendChild(SourceFileGUIDElem);
					
					//-------------------serialNo-----------------------
					XmlElement serialNo = doc.CreateElement("SerialNO");
					serialNo.InnerText = Convert.ToString(row["EXAM_ID"]);
					OneDiagnosisQuery.AppendChild(serialNo);

					//---------------------patientID---------------
					XmlElement patientID= doc.CreateElement("PatientID");
					patientID.InnerText = Convert.ToString(row["PATIENT_ID"]);
					OneDiagnosisQuery.AppendChild(patientID);
			
					//HearRate 
					XmlElement HrElem = doc.CreateElement("HeartRate");
					HrElem.InnerText = Convert.ToString(row["HEART_RATE"]);
					OneDiagnosisQuery.AppendChild(HrElem);

					// P Dur
					XmlElement PElem = doc.CreateElement("PDuration");
					PElem.InnerText = Convert.ToString(row["P_DURATION"]);
					OneDiagnosisQuery.AppendChild(PElem);

					//PR Interval
					XmlElement PRElem = doc.CreateElement("PRInterval");
					PRElem.InnerText = Convert.ToString(row["PR_INTERVAL"]);
					OneDiagnosisQuery.AppendChild(PRElem);

					//QRS Dur
					XmlElement QrsElem = doc.CreateElement("QRSDuration");
					QrsElem.InnerText = Convert.ToString(row["QRS_DURATION"]);
					OneDiagnosisQuery.AppendChild(QrsElem);

					//QT Interval
					XmlElement QtElem = doc.CreateElement("QTInterval");
					QtElem.InnerText = Convert.ToString(row["QT_INTERVAL"]);
					OneDiagnosisQuery.AppendChild(QtElem);

					//QTc Interval
					XmlElement QtcElem = doc.CreateElement("QTcInterval");
					QtcElem.InnerText = Convert.ToString(row["QTC_INTERVAL"]);
					OneDiagnosisQuery.AppendChild(QtcElem);

					//P Axis
					XmlElement PAxisElem = doc.CreateElement("PAxis");
					PAxisElem.InnerText = Convert.ToString(row["P_AXIS"]);
					OneDiagnosisQuery.AppendChild(PAxisElem);
                    //QRS Axis
					XmlElement QrsAxisElem = doc.CreateElement("QRSAxis");
					QrsAxisElem.InnerText = Convert.ToString(row["QRS_AXIS"]);
					OneDiagnosisQuery.AppendChild(QrsAxisElem);
                    
					//T Axic
					XmlElement TAxisElem = doc.CreateElement("TAxis");
					TAxisElem.InnerText = Convert.ToString(row["T_AXIS"]);
					OneDiagnosisQuery.AppendChild(TAxisElem);
                    
					//Conclusion
					XmlElement ConclusionElem= doc.CreateElement("DiagResult");
					ConclusionElem.InnerText = Convert.ToString(row["diag_result"]);
					OneDiagnosisQuery.AppendChild(ConclusionElem);

					//Conclusion
					XmlElement ConclusionElem1= doc.CreateElement("SV1Amplitude");
					ConclusionElem1.InnerText = row["sv1"].ToString();
					OneDiagnosisQuery.AppendChild(ConclusionElem1);
					ConclusionElem1= doc.CreateElement("SV2Amplitude");
					ConclusionElem1.InnerText = row["sv2"].ToString();
					OneDiagnosisQuery.AppendChild(ConclusionElem1);
					ConclusionElem1= doc.CreateElement("RV5Amplitude");
					ConclusionElem1.InnerText = row["rv5"].ToString();
					OneDiagnosisQuery.AppendChild(ConclusionElem1);
					ConclusionElem1= doc.CreateElement("RV6Amplitude");
					ConclusionElem1.InnerText = row["rv6"].ToString();
					OneDiagnosisQuery.AppendChild(ConclusionElem1);
                    //Reporter
					XmlElement ReporterElem = doc.CreateElement("Reporter");
                    string reporter = Convert.ToString(row["REPORTER"]);
					ReporterElem.InnerText = reporter;
					OneDiagnosisQuery.AppendChild(ReporterElem);
                    string userid = Convert.ToString(row["USER_ID"]);

                    // Signatures are collected once per USER_ID, keeping the reporter name from
                    // the first row of that user.
                    if(!hsSignatures.ContainsKey(userid))
                    {
                        hsSignatures.Add(userid, reporter);
                    }

					//ReportDateTime
					XmlElement TimeElem = doc.CreateElement("ReportDatetime");
					try
					{
						// A REPORT_DATE_TIME that cannot be converted leaves ReportDatetime empty
						// instead of failing the reply.
						TimeElem.InnerText=Convert.ToDateTime(row["REPORT_DATE_TIME"]).ToString("yyyy-MM-dd HH:mm:ss").Replace('.',':');}
					catch{}
					OneDiagnosisQuery.AppendChild(TimeElem);

					diagnosisQueryRecords.AppendChild(OneDiagnosisQuery); 
				}


                //add doctorsignatures
                XmlElement DoctorSignatureElem = doc.CreateElement("DoctorSignatures");
                root.AppendChild(DoctorSignatureElem);

                // This node was created by PackResultSection. Appending it to root again moves it
                // after DoctorSignatures, so the final order is records, signatures, then the
                // result.
                XmlNode diagnosisQueryResults = root.SelectSingleNode("DiagnosisQueryResult");

                XmlElement doctorCountElem = doc.CreateElement("DoctorSignatureCount");
                doctorCountElem.InnerText = Convert.ToString(hsSignatures.Count);
                diagnosisQueryResults.AppendChild(doctorCountElem);
                root.AppendChild(diagnosisQueryResults);
                if (hsSignatures.Count > 0)
                {
                    AcUserManagement userm = AcUserManagement.GetInstance();
                    // Hashtable key order is not defined, so signatures may come out in any order.
                    foreach (string userid in hsSignatures.Keys)
                    {
                        XmlElement doctorSignaturesElem = doc.CreateElement("DoctorSignature");

                        XmlElement doctorNameElem = doc.CreateElement("DoctorName");
                        doctorNameElem.InnerText = hsSignatures[userid].ToString();
                        doctorSignaturesElem.AppendChild(doctorNameElem);

                        // An empty or missing signature still yields an empty Signature element
                        // next to the doctor's name.
                        byte[] data = userm.GetSIGNATUREByUserID(userid);
                        XmlElement doctorSignatureElem = doc.CreateElement("Signature");
                        if (data != null)
                        {
                            string base64 = Convert.ToBase64String(data);
                            if(base64.Length != 0)
                            doctorSignatureElem.InnerText = base64;
                        }
                        doctorSignaturesElem.AppendChild(doctorSignatureElem);

                        DoctorSignatureElem.AppendChild(doctorSignaturesElem);
                    }
                }



			}
			else if(appoint_table.TableName =="ExamDepartmentTable" || appoint_table.TableName =="RequestDepartmentTable")
			{
				XmlElement recordsElem = doc.CreateElement("DepartmentQueryRecords");
				root.AppendChild(recordsElem);
				// Only DEPT_NAME is read, so both department tables need that column.
				foreach(DataRow row in appoint_table.Rows)
				{
					XmlElement recordElem = doc.CreateElement("record");

					XmlElement departmentNameElem = doc.CreateElement("DepartmentName");
					departmentNameElem.InnerText = Convert.ToString(row["DEPT_NAME"]);
					recordElem.AppendChild(departmentNameElem);
					recordsElem.AppendChild(recordElem);
				}

			}
			else if(appoint_table.TableName =="AutoDiagnoseResult")
			{
				XmlElement analysisQueryRecords = doc.CreateElement("AnalysisQueryRecords");
				root.AppendChild(analysisQueryRecords);
				// These column names are lower case while the appointment branch uses upper case;
				// DataRow lookup by name ignores case when the names are otherwise unique.
				foreach(DataRow row in appoint_table.Rows)
				{
					XmlElement record=doc.CreateElement("record");

					XmlElement FilenameRecord=doc.CreateElement("SourceFileGUID");
					FilenameRecord.InnerText = row["file_guid"].ToString();
					record.AppendChild(FilenameRecord);

					FilenameRecord=doc.CreateElement("SerialNO");
					FilenameRecord.InnerText = row["exam_id"].ToString();
					record.AppendChild(FilenameRecord);

					FilenameRecord=doc.CreateElement("PatientID");
					FilenameRecord.InnerText = row["patient_id"].ToString();
					record.AppendChild(FilenameRecord);
					
					FilenameRecord=doc.CreateElement("HeartRate");
					FilenameRecord.InnerText = row["heart_rate"].ToString();
					record.AppendChild(FilenameRecord);
					FilenameRecord=doc.CreateElement("PDuration");
					FilenameRecord.InnerText = row["p_duration"].ToString();
					record.AppendChild(FilenameRecord);
					FilenameRecord=doc.CreateElement("PRInterval");
					FilenameRecord.InnerText = row["pr_interval"].ToString();
					record.AppendChild(FilenameRecord);
					FilenameRecord=doc.CreateElement("QRSDuration");
					FilenameRecord.InnerText = row["qrs_duration"].ToString();
					record.AppendChild(FilenameRecord);
					FilenameRecord=doc.CreateElement("QTInterval");
					FilenameRecord.InnerText = row["qt_interval"].ToString();
					record.AppendChild(FilenameRecord);
					FilenameRecord=doc.CreateElement("QTcInterval");
					FilenameRecord.InnerText = row["qtc_interval"].ToString();
					record.AppendChild(FilenameRecord);
					FilenameRecord=doc.CreateElement("PAxis");
					FilenameRecord.InnerText = row["p_axis"].ToString();
					record.AppendChild(FilenameRecord);
					FilenameRecord=doc.CreateElement("QRSAxis");
					FilenameRecord.InnerText = row["qrs_axis"].ToString();
					record.AppendChild(FilenameRecord);
					FilenameRecord=doc.CreateElement("TAxis");
					FilenameRecord.InnerText = row["t_axis"].ToString();
					record.AppendChild(FilenameRecord);
					FilenameRecord=doc.CreateElement("DiagResult");
					FilenameRecord.InnerText = row["diag_result"].ToString();
					record.AppendChild(FilenameRecord);
					FilenameRecord=doc.CreateElement("Reporter");
					FilenameRecord.InnerText = row["reporter_name"].ToString();
					record.AppendChild(FilenameRecord);
					FilenameRecord=doc.CreateElement("ReportDatetime");
					FilenameRecord.InnerText = row["report_date_time"].ToString();
					record.AppendChild(FilenameRecord);
					analysisQueryRecords.AppendChild(record);
				}
			}
		}
        /// <summary>
        /// Builds a new map from column names to label keys on every call; the CUSTOM_1 and
        /// CUSTOM_2 labels are taken from the stored custom titles at that moment.
        /// </summary>
        private Hashtable getRegisterColumns()
          {
              Hashtable columns = new System.Collections.Hashtable();

              columns["VISIT_ID"] = "Inpatient";

              columns["patient_source_name"] = "PatientSource";

              columns["REQ_PHYSICIAN"] = "ReferringPhysician";
              columns["CLIN_DIAG"] = "ClinicalDiagnosis";

              columns["WARD_NO"] = "InpatientArea";
              columns["DOCTOR_ADVICE"] = "DoctorAdvice";
              columns["ColSickbed_no"] = "SickbedNumber";

              columns["FEE"] = "FEE";
              columns["EXAM_REASON"] = "ExamPurpose";
              columns["DEVICE_ID"] = "AcquiringDeviceID";
              columns["MAILING_ADDRESS"] = "Address";
              columns["PHONE_NUMBER"] = "Telephone";

              columns["DISEASE_HISTORY"] = "MedicalHistory";

              string CUSTOM_1 = AcSystemSetting.GetInstance().GetCustomTitleData("1");
              columns["CUSTOM_1"] = CUSTOM_1;

              string CUSTOM_2 = AcSystemSetting.GetInstance().GetCustomTitleData("2");
              columns["CUSTOM_2"] = CUSTOM_2;

              return columns;
          }

		/// <summary>
		/// Writes the reply's status element, named by query kind. Code is a fixed "Success" in
		/// every branch except the time-sync one, and Message carries a row count.
		/// </summary>
		private void PackResultSection(XmlDocument doc,DataTable appoint_table)
		{
			XmlNode root = doc.DocumentElement;

			if (appoint_table.TableName =="AppointTable")
			{
				XmlElement results = doc.CreateElement("result");

				XmlElement codeElem = doc.CreateElement("Code");           
				codeElem.InnerText = "Success";
				results.AppendChild(codeElem);
				XmlElement messageElem = doc.CreateElement("Message");
				messageElem.InnerText = Convert.ToString(appoint_table.Rows.Count);
				results.AppendChild(messageElem);
			
				root.AppendChild(results);
			}
			else if(appoint_table.TableName =="DiagnosisTable")
			{
				XmlElement results = doc.CreateElement("DiagnosisQueryResult");

				XmlElement codeElem = doc.CreateElement("Code");           
				codeElem.InnerText = "Success";
				results.AppendChild(codeElem);
				XmlElement messageElem = doc.CreateElement("Message");
				// Rows.Count minus one leaves out the count trailer. The trailer's first cell
				// becomes TotalCount, and it must exist, since an empty table would make the index
				// negative and throw.
				messageElem.InnerText = Convert.ToString(appoint_table.Rows.Count-1);
				results.AppendChild(messageElem);

				XmlElement totalCount = doc.CreateElement("TotalCount");
				totalCount.InnerText = Convert.ToString(appoint_table.Rows[appoint_table.Rows.Count-1][0]);
				results.AppendChild(totalCount);

				root.AppendChild(results);
			}
			else if(appoint_table.TableName =="ExamFileTable")
			{
				XmlElement results = doc.CreateElement("FileQueryResult");

				XmlElement codeElem = doc.CreateElement("Code");           
				codeElem.InnerText = "Success";
				results.AppendChild(codeElem);
				XmlElement messageElem = doc.CreateElement("Message");
				// Same trailer convention as the diagnosis reply, with the download subfolder path
				// in place of a count.
				messageElem.InnerText = Convert.ToString(appoint_table.Rows.Count-1);
				results.AppendChild(messageElem);

				XmlElement subFolder = doc.CreateElement("SubFolder");
				subFolder.InnerText = Convert.ToString(appoint_table.Rows[appoint_table.Rows.Count-1][0]);
				results.AppendChild(subFolder);

				root.AppendChild(results);
			}
			else if(appoint_table.TableName =="ExamDepartmentTable"|| appoint_table.TableName=="RequestDepartmentTable")
			{
				XmlElement results = doc.CreateElement("DepartmentQueryResult");

				XmlElement codeElem = doc.CreateElement("Code");           
				codeElem.InnerText = "Success";
				results.AppendChild(codeElem);
				XmlElement messageElem = doc.CreateElement("Message");
				messageElem.InnerText = Convert.ToString(appoint_table.Rows.Count);
				results.AppendChild(messageElem);

				root.AppendChild(results);
			}
			else if(appoint_table.TableName =="AutoDiagnoseResult")
			{
				XmlElement results = doc.CreateElement("AnalysisQueryResult");

				XmlElement codeElem = doc.CreateElement("Code");           
				codeElem.InnerText = "Success";
				results.AppendChild(codeElem);
				XmlElement messageElem = doc.CreateElement("Message");
				messageElem.InnerText = Convert.ToString(appoint_table.Rows.Count);
				results.AppendChild(messageElem);

				root.AppendChild(results);
                
			}
			else if(appoint_table.TableName =="AsyECGTimeResult")
			{
				// Success and "1" only when SynECGTime is "1", otherwise Failure and "0". Either
				// way the local time is sent in the format yyyyMMdd HHmmss.
				IXSANIX.Core.Data.SystemSetting systemsetting = new IXSANIX.Core.Data.SystemSetting();
				string CODE = "Failure";
				string msg = "0";
				string syntime = System.DateTime.Now.ToString("yyyyMMdd HHmmss");
				if (systemsetting.SynECGTime == "1")
				{
					CODE = "Success";
					msg = "1";
				}
				XmlElement results = doc.CreateElement("SynDateTimeQueryResult");
				XmlElement codeElem = doc.CreateElement("Code");
				codeElem.InnerText = CODE;
				results.AppendChild(codeElem);
				XmlElement messageElem = doc.CreateElement("Message");
				messageElem.InnerText = msg;
				results.AppendChild(messageElem);
				XmlElement timeElem = doc.CreateElement("SynDateTime");
				timeElem.InnerText = syntime;
				results.AppendChild(timeElem);
				root.AppendChild(results);
			}
            
		}
        
	}

}
