/*
 * Names the elements and attribute of the worklist result XML and binds three functions of the
 * native XML_WorklistDLL.dll. DicomResultReader uses patientNodeTag, valueAttribute and
 * patientBirthDateTag to find patients and read their fields. Each extern uses the Cdecl
 * convention and passes strings as ANSI text, so characters outside the system code page are not
 * carried intact. Each Ex method is an instance wrapper that passes its arguments straight through
 * and returns the native integer status unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace IXSANIX.Core.UI
{
	/// <summary>
	/// WorkList Dll调用类
	/// </summary>
	class DicomWorkListDll
	{
		/// <summary>
		/// Element that wraps one patient; each of its child elements holds one field.
		/// </summary>
		public const string patientNodeTag = "PatientInfo";
		/// <summary>
		/// Attribute on each field element that carries the field's value. A field element without
		/// it reads as an empty string in DicomResultReader.
		/// </summary>
		public const string valueAttribute = "Key";
		/// <summary>
		/// DicomResultReader's switch uses its own string literals for these names, except for the
		/// birth date. Editing a constant here, other than patientBirthDateTag, therefore does not
		/// change what it parses.
		/// </summary>
		public const string patientNameTag = "DCM_PatientName";
		public const string patientIDTag = "DCM_PatientID";
		public const string patientAccessionNumberTag = "DCM_AccessionNumber";
		public const string patientPerformedDeptTag = "DCM_InstitutionalName";
		public const string patientSexTag = "DCM_PatientSex";
		public const string patientBirthDateTag = "DCM_PatientBirthDate";
		public const string patientRequestPhysicianNameTag = "DCM_Physician";
		public const string patientStudyInstanceUIDTag = "DCM_StudyInstanceUID";
		public const string patientAgeTag = "DCM_PatientAge";
		public const string patientModalityTag = "DCM_Modality";
		public const string patientWardNoTag = "DCM_CurrentPatientLocation";
		public const string patientAdmissionIDTag = "DCM_AdmissionID";
		public const string patientConsultationPurposeTag = "DCM_ConsultationPurpose";
		public const string patientRoomNoTag = "DCM_PatientInstitutionResidence";
		public const string patientRequestedProcedureIDTag = "DCM_RequestedProcedureID";
		public const string patientRequestedProcedureDescription = "DCM_RequestedProcedureDescription";
		public const string patientRequestedProcedureCodeMeaning = "DCM_RequestedProcedureCodeMeaning";
		public const string patientScheduledStationAETitleTag = "DCM_ScheduledStationAETitle";
		public const string patientScheduledProcedureStepStartDateTag = "DCM_ScheduledProcedureStepStartDate";
		public const string patientScheduledProcedureStepStartTimeTag = "DCM_ScheduledProcedureStepStartTime";
		public const string patientScheduledProcedureStepLocationTag = "DCM_ScheduledProcedureStepLocation";
		public const string patientScheduledProcedureStepDescription = "DCM_ScheduledProcedureStepDescription";
		public const string patientScheduledProtocolCodeMeaning = "DCM_ScheduledProtocolCodeMeaning";
		public const string patientQueryStudyDate = "DCM_StudyDate";

		public const string patientHeightTag = "DCM_PatientHeight";
		public const string patientWeightTag = "DCM_PatientWeight";
		public const string patientEthnicGroupTag = "DCM_EthnicGroup";
		public const string patientScheduledProtocolCodeValueTag = "DCM_ScheduledProtocolCodeValue";
		public const string patientScheduledProtocolCodingSchemeDesignatorTag = "DCM_ScheduledProtocolCodingSchemeDesignator";
		public const string patientRequestedProcedureCodeValueTag = "DCM_RequestedProcedureCodeValue";
		public const string patientRequestedProcedureCodingSchemeDesignatorTag = "DCM_RequestedProcedureCodingSchemeDesignator";
		public const string patientScheduledProcedureStepIDTag = "DCM_ScheduledProcedureStepID";
		public const string patientReferencedSOPClassUIDTag = "DCM_ReferencedSOPClassUID";
		public const string patientReferencedSOPInstanceUIDTag = "DCM_ReferencedSOPInstanceUID";

		#region 调用Dll提供工作链表

		/// <summary>
		/// 执行WorkList查询, 结果写入用户XML档案
		/// </summary>
		/// <param name="strUserXmlPath">用户XML档案路径</param>
		/// <param name="IPAddress">WorkList服务器地址</param>
		/// <param name="opPort">WorkList服务器端口</param>
		/// <param name="opOurTitle">本机AE Title</param>
		/// <param name="opPeerTitle">服务器AE Title</param>
		[DllImport("XML_WorklistDLL.dll",EntryPoint="DoWorklistQuery",CharSet=CharSet.Ansi,CallingConvention=CallingConvention.Cdecl)]
		public static extern int DoWorklistQuery([MarshalAs(UnmanagedType.LPStr)]  string strUserXmlPath,
			[MarshalAs(UnmanagedType.LPStr)]  string IPAddress, 
			uint opPort , 
			[MarshalAs(UnmanagedType.LPStr)]  string opOurTitle , 
			[MarshalAs(UnmanagedType.LPStr)]  string opPeerTitle);
		/// <summary>
		/// 把对应的QueryKeyList的属性转化为用户自定义的WorkList项目
		/// </summary>
		/// <param name="strModelXmlPath">包含DicomModel.xml文件的"\\"结尾路径</param>
		/// <param name="strUserXmlPath">在程序的应用档案夹建立UserWorklistList.xml档案</param>
		/// 
		/// 返回值//////////////////////////////////////////////////////////////
		///	0：成功
		///	1：开启档案失败
		///	2：其他不明原因
		///	3：计数为0，没有转入
		//////////////////////////////////////////////////////////////////////
		///
		[DllImport("XML_WorklistDLL.dll",EntryPoint="CreateUserXMLviaModelXML",CharSet=CharSet.Ansi,CallingConvention=CallingConvention.Cdecl)]
		public static extern int CreateUserXMLviaModelXML([MarshalAs(UnmanagedType.LPStr)]  string strModelXmlPath,
			[MarshalAs(UnmanagedType.LPStr)]  string strUserXmlPath);

		/// <summary>
		/// 初始化待转换的DIOMF档案
		/// </summary>
		/// <param name="strUserXmlPath">包含InitialUserXML.xml 稿名</param>
		/// <param name="Attribute">"PatientName"、"AccessionNumber"、"DCM_PatientBirthDate"……，所有在InitialUserXML.xml稿内存在的属性，还有"DUMMY_ALL"即为清除所有属性的意思</param>
		/// <param name="Key">属性设定值</param>
		/// <returns></returns>
		[DllImport("XML_WorklistDLL.dll",EntryPoint="InitQueryKeyList",CharSet=CharSet.Ansi,CallingConvention=CallingConvention.Cdecl)]
		public static extern int InitQueryKeyList([MarshalAs(UnmanagedType.LPStr)]  string strUserXmlPath, 
			[MarshalAs(UnmanagedType.LPStr)]  string Attribute,
			string Key);

		/// <summary>
		/// The native status is returned as-is and no code becomes an exception, so callers must
		/// check the value themselves.
		/// </summary>
		public int DoWorklistQueryEx(string strUserXmlPath, string IPAddress, uint opPort, string opOurTitle, string opPeerTitle)
		{
			return DoWorklistQuery(strUserXmlPath, IPAddress, opPort, opOurTitle, opPeerTitle);
		}

		public int CreateUserXMLviaModelXMLEx(string strModelXmlPath, string strUserXmlPath)
		{
			// Returns the native code, where 0 is success, without translating it.
			return CreateUserXMLviaModelXML(strModelXmlPath, strUserXmlPath);
		}

		/// <summary>
		/// Key has no MarshalAs attribute, but CharSet.Ansi on the import marshals it as ANSI like
		/// the other strings.
		/// </summary>
		public int InitQueryKeyListEx(string strUserXmlPath, string Attribute, string Key)
		{
			return InitQueryKeyList(strUserXmlPath, Attribute, Key);
		}
		#endregion
	}
}
