/*
 * Exposes fields of one XML exam document as typed properties. Each XML-backed property passes a
 * fixed XPath to GetProperty or SetProperty, which hand it to the single FileOperator instance, so
 * reads and writes act on what that instance loaded through LoadXMLFile. Some getters turn stored
 * marker values into display values or parse text into int or DateTime, and the matching setters
 * format values back into text. File names, Fee and CurrencyUnit live only in fields and never
 * reach the document. LoadXMLFile, the ListFileNames setter and XmlFileName all set the path that
 * SaveXMLFile writes to.
 */
using System;
using System.Collections.Generic;

namespace IXSANIX.Core.Scan
{
    public class ExamInformation  
    {
        /// <summary>
        /// The only store for the XML-backed properties: GetProperty and SetProperty route every
        /// XPath here, and only LoadXMLFile and SaveXMLFile load or save it, so replacing this
        /// instance would detach every property from the loaded document.
        /// </summary>
        FileOperator fileOperator = new FileOperator( );

        private const String ExamInfoPath = "//ExamInfo";
        private const String PatientInfoPath = "//PatientInfo";
        private const String HardwarePath = "//Hardware";
        private const String WaveformPath = "//Waveform";
        private const String ParsingInfoPath = "//ParsingInfo";
        /// <summary>
        /// Each path starts with //, so XPath matches the named element at any depth, not only
        /// under the root. Several property names differ from their element names (AppointID reads
        /// RequestID, DiagResult reads DiagnosticMessage, PatientStatement reads RationalSymptom),
        /// so trace a value by its XPath rather than by the property name.
        /// </summary>
        private const String SourceFileGUIDPath = "//ExamInfo/SourceFileGUID";
        private const String AppointIdPath = "//ExamInfo/RequestID";
        private const String ExamIdPath = "//ExamInfo/ExamID";
        private const String PatientIdPath = "//PatientInfo/PatientID";
        private const String VisitIdPath = "//ExamInfo/VisitID";
        private const String PatientNamePath = "//PatientInfo/Name";
        private const String PatientSexPath = "//PatientInfo/Sex";
        private const String PatientPhoneNumberPath = "//PatientInfo/PatientPhoneNumber";
        private const String PatientMailingAddressPath = "//PatientInfo/PatientMailingAddress";
        private const String PatientZIPCodePath = "//PatientInfo/PatientZIPCode";
        private const String PatientUnitPath = "//PatientInfo/PatientUnit";
        private const String DeviceIdPath = "//Hardware/ID";
        private const String InstitutionNamePath = "//Hardware/InstitutionName";
        private const String ExamDateTimePath = "//ExamInfo/ExamDateTime";
        private const String ExamClassPath = "//ExamInfo/ExamClass";
        private const String ExamItemPath = "//ExamInfo/ExamItem";
        /// <summary>
        /// Technician and TechnicianName read the PerformedPhysician elements, just as Reporter and
        /// ReporterName read the Diagnostician elements further down.
        /// </summary>
        private const String TechnicianPath = "//ExamInfo/PerformedPhysician";
        private const String TechnicianNamePath = "//ExamInfo/PerformedPhysicianName";
        private const String ExamReasonPath = "//ExamInfo/ExamReason";
        private const String ClinDiagPath = "//ExamInfo/ClinDiag";
        private const String BirthDatePath = "//PatientInfo/BirthDate";
        private const String SeverityCodePath = "//ExamInfo/SeverityCode";
        private const String DiagResultPath = "//ExamInfo/DiagnosticMessage";
        private const String DiagConclusionPath = "//ExamInfo/DiagConclusion";
        private const String PerformedDeptPath = "//ExamInfo/PerformedDepartment";
        private const String PerformedDeptNamePath = "//ExamInfo/PerformedDepartmentName";
        private const String DoctorInstructPath = "//ExamInfo/DoctorInstruct";
        private const String RacePath = "//PatientInfo/Race";
        /// <summary>
        /// Same XPath as PatientPhoneNumberPath, and MailingAddressPath below repeats
        /// PatientMailingAddressPath. PhoneNumber and PatientPhoneNumber therefore read and write
        /// one shared node, and so do MailingAddress and PatientMailingAddress; setting one changes
        /// what the other returns.
        /// </summary>
        private const String PhoneNumberPath = "//PatientInfo/PatientPhoneNumber";
        private const String MailingAddressPath = "//PatientInfo/PatientMailingAddress";
        private const String PacemakePath = "//ExamInfo/Pacemaker";
        /// <summary>
        /// Age and AgeUnit sit under ExamInfo, not PatientInfo, alongside stature, weight and blood
        /// pressure.
        /// </summary>
        private const String AgePath = "//ExamInfo/Age";
        private const String AgeUnitPath = "//ExamInfo/AgeUnit";
        /// <summary>
        /// Height and weight are stored in the Stature and Weight elements, each with its own unit
        /// element that the unit getters below translate.
        /// </summary>
        private const String BodyHeightPath = "//ExamInfo/Stature";
        private const String BodyHeightUnitPath = "//ExamInfo/StatureUnit";
        private const String BodyWeightPath = "//ExamInfo/Weight";
        private const String BodyWeightUnitPath = "//ExamInfo/WeightUnit";
        private const String SystolicPressurePath = "//ExamInfo/SystolicPressure";
        private const String DiastolicPressurePath = "//ExamInfo/DiastolicPressure";
        private const String PressureUnitPath = "//ExamInfo/PressureUnit";
        private const String PatientSourcePath = "//ExamInfo/PatientSource";
        private const String WardNoPath = "//ExamInfo/Ward";
        private const String SickbedNoPath = "//ExamInfo/SickbedNumber";
        private const String RequestDeptPath = "//ExamInfo/RequestDepartment";
        private const String RequestDateTimePath = "//ExamInfo/RequestDateTime";
        private const String RequestPhysicianPath = "//ExamInfo/RequestPhysician";
        private const String DrugUsagePath = "//ExamInfo/DragUsage";
        private const String AnamnesisPath = "//ExamInfo/Anamnesis";
        private const String ReporterPath = "//ExamInfo/Diagnostician";
        private const String ReporterNamePath = "//ExamInfo/DiagnosticianName";
        private const String PatientStatementPath = "//ExamInfo/RationalSymptom";
        private const String ReportDateTimePath = "//ExamInfo/DiagnosisDateTime";
        private const String DataModePath = "//Waveform/DataMode";
        private const String ResultStatusPath = "//ExamInfo/ResultStatus";
        private const String PrintStatusPath = "//ExamInfo/PrintStatus";

        /// <summary>
        /// ParsingInfo measurements are exposed as raw strings with no numeric parsing, so
        /// malformed text passes through unchanged instead of throwing as the int properties do.
        /// </summary>
        private const String HeartRatePath = "//ParsingInfo/HeartRate";
        private const String PIntPath = "//ParsingInfo/PInt";
        private const String PRIntPath = "//ParsingInfo/PRInt";
        private const String QRSIntPath = "//ParsingInfo/QRSInt";
        private const String QTIntPath = "//ParsingInfo/QTInt";
        private const String QTCIntPath = "//ParsingInfo/QTCInt";
        private const String PAxisPath = "//ParsingInfo/PAxis";
        private const String QRSAxisPath = "//ParsingInfo/QRSAxis";
        private const String TAxisPath = "//ParsingInfo/TAxis";
        private const String SV1Path = "//ParsingInfo/SV1";
        private const String SV2Path = "//ParsingInfo/SV2";
        private const String RV5Path = "//ParsingInfo/RV5";
        private const String RV6Path = "//ParsingInfo/RV6";
        private const String reason_statementsPath = "//ParsingInfo/Reason_statements";

        private const string custom1TillePath = "//ExamInfo/Custom1Title";
        private const string custom1ContentPath = "//ExamInfo/Custom1Content";
        private const string custom2TillePath = "//ExamInfo/Custom2Title";
        private const string custom2ContentPath = "//ExamInfo/Custom2Content";

        private const string priorityPath = "//ExamInfo/Priority";


        public String SourceFileGUID
        {
            get { return GetProperty( SourceFileGUIDPath ); }
            set { SetProperty( SourceFileGUIDPath, value ); }
        }

        public String AppointID
        {
            get { return GetProperty( AppointIdPath ); }
            set { SetProperty( AppointIdPath, value ); }
        }

        public String ExamID
        {
            get { return GetProperty( ExamIdPath ); }
            set { SetProperty( ExamIdPath, value ); }
        }

        public String PatientID
        {
            get { return GetProperty( PatientIdPath ); }
            set { SetProperty( PatientIdPath, value ); }
        }

        public String VisitID
        {
            get { return GetProperty( VisitIdPath ); }
            set { SetProperty( VisitIdPath, value ); }
        }

        public String PatientName
        {
            get { return GetProperty( PatientNamePath ); }
            set { SetProperty( PatientNamePath, value ); }
        }

        public String PatientSex
        {
            get
            {
                // A stored "U" is returned as "O", and any other value, null and empty included,
                // passes through. The setter writes the value untouched, so writing "U" reads back
                // as "O".
                String patientSex = GetProperty( PatientSexPath );
                if( patientSex == "U" )
                {
                    patientSex = "O";
                }
                return patientSex;
            }
            set { SetProperty( PatientSexPath, value ); }
        }

        public String DeviceID
        {
            get { return GetProperty( DeviceIdPath ); }
            set { SetProperty( DeviceIdPath, value ); }
        }

        public String InstitutionName
        {
            get { return GetProperty( InstitutionNamePath ); }
            set { SetProperty( InstitutionNamePath, value ); }
        }


        /// <summary>
        /// Stored as text and parsed on every read through ConvertStringToDatetime, so an
        /// unparsable value reads as null instead of throwing.
        /// </summary>
        public Nullable<DateTime> ExamDateTime
        {
            get
            {
                String examDatetime = GetProperty( ExamDateTimePath );
               return ConvertStringToDatetime(examDatetime);
            }
            // A null value is ignored and leaves the existing element as it was. The ':' in the
            // custom format is the culture's time separator, so where that separator is '.' the
            // text would come out as 14.05.30, and Replace turns it back into 14:05:30. The '-'
            // separators are literal and unaffected.
            set { if( value != null)SetProperty( ExamDateTimePath, value.Value.ToString( "yyyy-MM-dd HH:mm:ss" ).Replace( '.', ':' ) ); }
        }

        /// <summary>
        /// Shared by the three DateTime getters. It returns null for a null string or for any text
        /// that Convert.ToDateTime rejects, so callers never see a parse exception. Parsing uses
        /// the current culture, so the same stored text can read differently under another culture.
        /// </summary>
        private Nullable<DateTime> ConvertStringToDatetime(string dateTime)
        {
            Nullable<DateTime> result;
            // Needed because Convert.ToDateTime returns DateTime.MinValue for a null string
            // instead of throwing, and that value would otherwise reach callers as a real date.
            if( dateTime != null )
            {
                try
                {
                    result = Convert.ToDateTime( dateTime );
                }
                catch( Exception )
                {
                    // An empty element lands here too, because Convert.ToDateTime throws
                    // FormatException on an empty string, so empty text reads as null.
                    result = null;
                }
            }
            else
            {
                return null;
            }

            return result;
        }

        public String ExamClass
        {
            get { return GetProperty( ExamClassPath ); }
            set { SetProperty( ExamClassPath, value ); }
        }

        public String ExamItem
        {
            get { return GetProperty( ExamItemPath ); }
            set { SetProperty( ExamItemPath, value ); }
        }

        /// <summary>
        /// DATFileName, XmlFileName and EndFileName are held in fields, not in the XML document; of
        /// the three, only xmlFilePath is used by the load and save methods.
        /// </summary>
        String datFilePath;
        public String DATFileName
        {
            get { return datFilePath; }
            set { datFilePath = value; }
        }

        /// <summary>
        /// Set by LoadXMLFile and by the ListFileNames setter, and read by SaveXMLFile as its
        /// target. Assigning XmlFileName directly redirects the next save without reloading
        /// anything.
        /// </summary>
        String xmlFilePath;
        public String XmlFileName
        {
            get { return xmlFilePath; }
            set { xmlFilePath = value; }
        }

        String endFilePath;
        public String EndFileName
        {
            get { return endFilePath; }
            set { endFilePath = value; }
        }


        public String Technician
        {
            get { return GetProperty( TechnicianPath ); }
            set { SetProperty( TechnicianPath, value ); }
        }

        public String TechnicianName
        {
            get { return GetProperty( TechnicianNamePath ); }
            set { SetProperty( TechnicianNamePath, value ); }
        }


        public String SeverityCode
        {
            get { return GetProperty( SeverityCodePath ); }
            set { SetProperty( SeverityCodePath, value ); }
        }

        public String DiagResult
        {
            get { return GetProperty( DiagResultPath ); }
            set { SetProperty( DiagResultPath, value ); }
        }

        /// <summary>
        /// 诊断结论 (written by the Holter analysis beside the diagnostic message)
        /// </summary>
        public String DiagConclusion
        {
            get { return GetProperty( DiagConclusionPath ); }
            set { SetProperty( DiagConclusionPath, value ); }
        }

        public Nullable<DateTime> BirthDate
        {
            get
            {
                String _birthDate = GetProperty( BirthDatePath );
                // Null or empty text reads as null, and text that fails to parse reads as null
                // through the catch. A parsed value loses its time part, so stored text holding
                // 08:30 still returns midnight.
                if(string.IsNullOrEmpty(_birthDate))
                {
                    return null;
                }
                try
                {
                    DateTime result = Convert.ToDateTime( _birthDate );
                    return result.Date;
                }
                catch
                {
                    return null;
                }
            }

            // Unlike the other DateTime setters, a null here writes an empty string and so clears
            // the element instead of leaving it unchanged. A value is cut to its date and written
            // as yyyy-MM-dd, whose '-' separators are literal and do not vary by culture.
            set
            {
                if( value != null )
                {
                    SetProperty( BirthDatePath, value.Value.Date.ToString( "yyyy-MM-dd" ) );
                    return;
                }
                SetProperty( BirthDatePath, "" );
            }
        }

        public String PerformedDept
        {
            get { return GetProperty( PerformedDeptPath ); }
            set { SetProperty( PerformedDeptPath, value ); }
        }

        public String PerformedDeptName
        {
            get { return GetProperty( PerformedDeptNamePath ); }
            set { SetProperty( PerformedDeptNamePath, value ); }
        }

        /// <summary>
        /// The only property whose accessors catch exceptions from GetProperty or SetProperty. A
        /// failed read returns an empty string and a failed write is discarded; every other
        /// property lets such exceptions reach the caller.
        /// </summary>
        public String DoctorInstruct
        {
            get
            {
                try
                {
                    return GetProperty( DoctorInstructPath );
                }
                catch { return ""; }
            }

            set
            {
                try
                {
                    SetProperty( DoctorInstructPath, value );
                }
                catch { }

            }
        }

        public String PhoneNumber
        {
            get { return GetProperty( PhoneNumberPath ); }
            set { SetProperty( PhoneNumberPath, value ); }
        }

        public String MailingAddress
        {
            get { return GetProperty( MailingAddressPath ); }
            set { SetProperty( MailingAddressPath, value ); }
        }

        public String Pacemake
        {
            get
            {
                String result = GetProperty( PacemakePath );
                // The stored marker "Unspecified" reads as an empty string and other values pass
                // through; the setter writes its value unchanged.
                if( result == "Unspecified" )
                {
                    result = "";
                }

                return result;
            }
            set { SetProperty( PacemakePath, value ); }
        }

        public String Race
        {
            get { return GetProperty( RacePath ); }
            set { SetProperty( RacePath, value ); }
        }

        public Nullable<int> Age
        {
            get
            {
                String age = GetProperty( AgePath );
                if(string.IsNullOrEmpty(age))
                {
                    return null;
                }
                // Null or empty text reads as null. Any other non-integer text makes int.Parse
                // throw FormatException, or OverflowException past the Int32 range, whereas the
                // DateTime getters return null in that case. BodyHeight, BodyWeight and both
                // pressures follow the same rule.
                return int.Parse( age );
            }
            // A null age writes an empty string, which the getter reads back as null. BodyHeight,
            // BodyWeight and the pressures instead ignore null in their setters and keep the old
            // value.
            set
            {
                if( value != null )
                {
                    SetProperty( AgePath, value.ToString() );
                    return;
                }
                SetProperty( AgePath, "" );
            }
        }

        public String AgeUnit
        {
            get
            {
                String ageUnit = GetProperty( AgeUnitPath );
                // A stored "U" reads as "Y"; the setter stores whatever it is given.
                if( ageUnit == "U" )
                {
                    ageUnit = "Y";
                }
                return ageUnit;
            }
            set { SetProperty( AgeUnitPath, value ); }
        }

        public Nullable<int> BodyHeight
        {
            get
            {
                String bodyHeight = GetProperty( BodyHeightPath );
                if( string.IsNullOrEmpty(bodyHeight) )
                {
                    return null;
                }
                return int.Parse( bodyHeight );
            }
            // Convert.ToInt32 receives the boxed int and returns the same number, so the written
            // text equals value.ToString(). A null is ignored, and the element keeps its previous
            // text.
            set { if( value != null )SetProperty( BodyHeightPath, Convert.ToInt32( value ).ToString() ); }
        }

        public String BodyHeightUnit
        {
            get
            {
                String bodyHeightUnit = GetProperty( BodyHeightUnitPath );
                // The stored marker "uspe" reads as "cm". BodyWeightUnit maps it to "kg" and
                // PressureUnit maps it to "mmHg", and each of these setters writes its value as
                // given.
                if( bodyHeightUnit == "uspe" )
                {
                    bodyHeightUnit = "cm";
                }
                return bodyHeightUnit;
            }
            set { SetProperty( BodyHeightUnitPath, value ); }
        }

        public Nullable<int> BodyWeight
        {
            get
            {
                String bodyWeight = GetProperty( BodyWeightPath );
                if( string.IsNullOrEmpty( bodyWeight ) )
                {
                    return null;
                }
                return int.Parse( bodyWeight );
            }
            set { if( value != null )SetProperty( BodyWeightPath,Convert.ToInt32(value).ToString() ); }
        }

        public String BodyWeightUnit
        {
            get
            {
                String bodyWeightUnit = GetProperty( BodyWeightUnitPath );
                if( bodyWeightUnit == "uspe" )
                {
                    bodyWeightUnit = "kg";
                }
                return bodyWeightUnit;
            }
            set { SetProperty( BodyWeightUnitPath, value ); }
        }

        public Nullable<int> SystolicPressure
        {
            get
            {
                String result = GetProperty( SystolicPressurePath );
                if( string.IsNullOrEmpty( result ) )
                {
                    return null;
                }
                return int.Parse( result );
            }
            // Null is ignored, so an existing pressure cannot be cleared through this setter;
            // DiastolicPressure behaves the same way.
            set { if( value != null )SetProperty( SystolicPressurePath, value.ToString() ); }
        }

        public Nullable<int> DiastolicPressure
        {
            get
            {
                String result = GetProperty( DiastolicPressurePath );
                if( string.IsNullOrEmpty(result) )
                {
                    return null;
                }
                return int.Parse( result );
            }
            set { if( value != null )SetProperty( DiastolicPressurePath, value.ToString() ); }
        }



        public String PressureUnit
        {
            get
            {
                String pressureUnit = GetProperty( PressureUnitPath );
                if( pressureUnit == "uspe" )
                {
                    pressureUnit = "mmHg";
                }
                return pressureUnit;
            }
            set { SetProperty( PressureUnitPath, value ); }
        }

        public String PatientSource
        {
            get { return GetProperty( PatientSourcePath ); }
            set { SetProperty( PatientSourcePath, value ); }
        }

        public String WardNo
        {
            get { return GetProperty( WardNoPath ); }
            set { SetProperty( WardNoPath, value ); }
        }

        public String SickbedNo
        {
            get { return GetProperty( SickbedNoPath ); }
            set { SetProperty( SickbedNoPath, value ); }
        }



        /// <summary>
        /// Parsed and formatted exactly like ExamDateTime: unparsable text reads as null, and
        /// assigning null is ignored.
        /// </summary>
        public Nullable<DateTime> RequestDateTime
        {
            get
            {
                String requestDateTime = GetProperty( RequestDateTimePath );
                return ConvertStringToDatetime( requestDateTime );
            }
            set { if( value != null )SetProperty( RequestDateTimePath, value.Value.ToString( "yyyy-MM-dd HH:mm:ss" ).Replace( '.', ':' ) ); }
        }

        public String RequestDept
        {
            get { return GetProperty( RequestDeptPath ); }
            set { SetProperty( RequestDeptPath, value ); }
        }

        public String RequestPhysician
        {
            get { return GetProperty( RequestPhysicianPath ); }
            set { SetProperty( RequestPhysicianPath, value ); }
        }

        public String DrugUsage
        {
            get { return GetProperty( DrugUsagePath ); }
            set { SetProperty( DrugUsagePath, value ); }
        }


        public String Anamnesis
        {
            get { return GetProperty( AnamnesisPath ); }
            set { SetProperty( AnamnesisPath, value ); }
        }

        public String Reporter
        {
            get { return GetProperty( ReporterPath ); }
            set { SetProperty( ReporterPath, value ); }
        }

        public string ReporterName
        {
            get { return GetProperty( ReporterNamePath ); }
            set { SetProperty( ReporterNamePath, value ); }
        }

        public String PatientStatement
        {
            get { return GetProperty( PatientStatementPath ); }
            set { SetProperty( PatientStatementPath, value ); }
        }

        public String DataMode
        {
            get { return GetProperty( DataModePath ); }
            set { SetProperty( DataModePath, value ); }
        }

        /// <summary>
        /// Same read and write rules as ExamDateTime, stored under the DiagnosisDateTime element.
        /// </summary>
        public Nullable<DateTime> ReportDateTime
        {
            get
            {
                String reportDateTime = GetProperty( ReportDateTimePath );
                return ConvertStringToDatetime( reportDateTime );
            }
            set { if( value != null )SetProperty( ReportDateTimePath, value.Value.ToString( "yyyy-MM-dd HH:mm:ss" ).Replace( '.', ':' ) ); }
        }

        public String ResultStatus
        {
            get { return GetProperty( ResultStatusPath ); }
            set { SetProperty( ResultStatusPath, value ); }
        }

        public String PrintStatus
        {
            get { return GetProperty( PrintStatusPath ); }
            set { SetProperty( PrintStatusPath, value ); }
        }

        #region 增加数字化运动负荷心电图仪的属性

        public String PatientPhoneNumber
        {
            get { return GetProperty( PatientPhoneNumberPath ); }
            set { SetProperty( PatientPhoneNumberPath, value ); }
        }

        public String PatientMailingAddress
        {
            get { return GetProperty( PatientMailingAddressPath ); }
            set { SetProperty( PatientMailingAddressPath, value ); }
        }

        public String PatientZIPCode
        {
            get { return GetProperty( PatientZIPCodePath ); }
            set { SetProperty( PatientZIPCodePath, value ); }
        }

        public String PatientUnit
        {
            get { return GetProperty( PatientUnitPath ); }
            set { SetProperty( PatientUnitPath, value ); }
        }

        #endregion

        #region 增加心电滤波的属性

        public String HeartRate
        {
            get { return GetProperty( HeartRatePath ); }
            set { SetProperty( HeartRatePath, value ); }
        }

        public String PInt
        {
            get { return GetProperty( PIntPath ); }
            set { SetProperty( PIntPath, value ); }
        }

        public String PRInt
        {
            get { return GetProperty( PRIntPath ); }
            set { SetProperty( PRIntPath, value ); }
        }

        public String QRSInt
        {
            get { return GetProperty( QRSIntPath ); }
            set { SetProperty( QRSIntPath, value ); }
        }

        public String QTInt
        {
            get { return GetProperty( QTIntPath ); }
            set { SetProperty( QTIntPath, value ); }
        }

        public String QTCInt
        {
            get { return GetProperty( QTCIntPath ); }
            set { SetProperty( QTCIntPath, value ); }
        }

        public String PAxis
        {
            get { return GetProperty( PAxisPath ); }
            set { SetProperty( PAxisPath, value ); }
        }

        public String QRSAxis
        {
            get { return GetProperty( QRSAxisPath ); }
            set { SetProperty( QRSAxisPath, value ); }
        }

        public String TAxis
        {
            get { return GetProperty( TAxisPath ); }
            set { SetProperty( TAxisPath, value ); }
        }

        public String SV1
        {
            get { return GetProperty( SV1Path ); }
            set { SetProperty( SV1Path, value ); }
        }

        public String SV2
        {
            get { return GetProperty( SV2Path ); }
            set { SetProperty( SV2Path, value ); }
        }

        public String RV5
        {
            get { return GetProperty( RV5Path ); }
            set { SetProperty( RV5Path, value ); }
        }

        public String RV6
        {
            get { return GetProperty( RV6Path ); }
            set { SetProperty( RV6Path, value ); }
        }

        public String Reason_statements
        {
            get { return GetProperty( reason_statementsPath ); }
            set { SetProperty( reason_statementsPath, value ); }
        }

        #region 增加静息心电图仪的属性
        /// <summary>
        /// The Custom1 and Custom2 title and content pairs are four independent text elements;
        /// setting a title does nothing to its content, and the reverse also holds.
        /// </summary>
        public string Custom1Title
        {
            get
            {
                return this.GetProperty( custom1TillePath );
            }

            set
            {
                this.SetProperty( custom1TillePath, value );
            }
        }

        public string Custom1Content
        {
            get
            {
                return this.GetProperty( custom1ContentPath );
            }

            set
            {
                this.SetProperty( custom1ContentPath, value );
            }
        }

        public string Custom2Title
        {
            get
            {
                return this.GetProperty( custom2TillePath );
            }

            set
            {
                this.SetProperty( custom2TillePath, value );
            }
        }

        public string Custom2Content
        {
            get
            {
                return this.GetProperty( custom2ContentPath );
            }

            set
            {
                this.SetProperty( custom2ContentPath, value );
            }
        }
        #endregion

        #region 增加动态心电图仪的属性
        public string Priority
        {
            get
            {
                return this.GetProperty( priorityPath );
            }

            set
            {
                this.SetProperty( priorityPath, value );
            }
        }
        #endregion

        #endregion
        #region 增加月子中心相关属性

        public String ExamReason
        {
            get { return GetProperty( ExamReasonPath); }
            set { SetProperty( ExamReasonPath, value ); }
        }
        public String ClinDiag
        {
            get { return GetProperty( ClinDiagPath); }
            set { SetProperty( ClinDiagPath, value ); }
        }

        #endregion


        /// <summary>
        /// Starts as an empty list, so a new instance names no files and xmlFilePath stays null
        /// until something sets it.
        /// </summary>
        private List<String> listFileNames = new List<String>();

        /// <summary>
        /// The getter returns the live list, so adding to it directly does not update xmlFilePath;
        /// only assigning a list through the setter does.
        /// </summary>
        public List<String> ListFileNames
        {
            get { return listFileNames; }
            set
            {
                // The first name ending in .xml becomes the save target, so {"a.dat", "a.xml",
                // "b.xml"} gives "a.xml". With no match, Find returns null and xmlFilePath becomes
                // null; a null list throws NullReferenceException. Nothing is loaded here, so the
                // properties keep reading what fileOperator already holds.
                listFileNames = value;
                //set the current xml file
                xmlFilePath = listFileNames.Find( IsXmlFile );
            }
        }


        /// <summary>
        /// check if the file is xml file
        /// </summary>
        public static bool IsXmlFile( String fileName )
        {
            // Used as the Predicate for List.Find in the ListFileNames setter. EndsWith(string) is
            // case- and culture-sensitive, so "SCAN.XML" returns false, and a null name throws
            // NullReferenceException. The other Is* checks below follow the same rules for their
            // own extensions.
            return fileName.EndsWith( ".xml" );
        }
        ///<summary>
        /// check if the file is dat file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsDat(String fileName)
        {
            return fileName.EndsWith(".dat");
        }

        /// <summary>
        /// check if the file is arc file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsArc(String fileName)
        {
            return fileName.EndsWith(".arc");
        }

        /// <summary>
        /// check if the file is zarc file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsZarc(String fileName)
        {
            return fileName.EndsWith(".zarc");
        }

        /// <summary>
        /// check if the file is mwf file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsMferFile(String fileName)
        {
            return fileName.EndsWith(".mwf");
        }

        /// <summary>
        /// check if the file is pdf file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsPdfFile(String fileName)
        {
            return fileName.EndsWith(".pdf");
        }

        /// <summary>
        /// check if the file is atr file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsAtrFile(String fileName)
        {
            return fileName.EndsWith(".atr");
        }

        /// <summary>
        /// check if the file is jpg file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsJpgFile(String fileName)
        {
            return fileName.EndsWith(".jpg");
        }

        /// <summary>
        /// check if the file is bmp file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsBmpFile(String fileName)
        {
            return fileName.EndsWith(".bmp");
        }


        /// <summary>
        /// Fee and CurrencyUnit are held only in fields and are never written to or read from the
        /// XML document.
        /// </summary>
        int fee;
        public int Fee
        {
            get { return fee; }
            set { fee = value; }
        }


        string currencyUnit;

        public string CurrencyUnit
        {
            get { return currencyUnit; }
            set { currencyUnit = value; }
        }
        /// <summary>
        /// load the xml file
        /// </summary>
        public void LoadXMLFile( String fileName )
        {
            // The path is recorded before Load runs, so if Load throws, SaveXMLFile will still
            // target the new name.
            xmlFilePath = fileName;

            fileOperator.Load( fileName );
        }

        /// <summary>
        /// save the xml file
        /// </summary>
        public void SaveXMLFile( )
        {
            // Writes to whatever xmlFilePath holds now, which LoadXMLFile, the ListFileNames
            // setter or XmlFileName may have changed since the last load.
            fileOperator.Save( xmlFilePath );
        }

        /// <summary>
        /// get the property value by location
        /// </summary>
        private String GetProperty( String xpath )
        {
            // The single read point for every XPath-backed property; all value translation and
            // parsing happens in the property getters, not here.
            return fileOperator.GetProperty( xpath );
        }

        /// <summary>
        /// set the property value by location
        /// </summary>
        private void SetProperty( String xpath, String value )
        {
            // The single write point; values arrive already formatted by the property setters, for
            // example dates as yyyy-MM-dd HH:mm:ss.
            fileOperator.SetProperty( xpath, value );
        }
    }
}
