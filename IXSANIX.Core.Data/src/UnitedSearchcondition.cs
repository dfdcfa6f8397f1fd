/*
 * Holds, as one mutable object, every filter a search may carry: paging, identifiers, names,
 * departments and physicians, status strings, nullable date bounds and nullable numeric Min/Max
 * ranges. Each property is a plain get/set over its own private field, with no validation,
 * conversion or cross-field check, so all meaning is left to the code that reads the object. Until
 * a caller assigns them, reference and nullable members stay null, the two ints stay 0 and the two
 * bools stay false. No member depends on another, so properties may be set in any order.
 */
#region

using System;

#endregion

namespace IXSANIX.Core.Data
{
  /// <summary>
  /// 将通用检索与高级检索的条件封装到一个类
  /// </summary>
  public class UnitedSearchCondition
  {
    //记录每页显示个数
    private int recordPerPage;

    //当前的页数
    private int curPageNumber;

    //保存检查床位
    private string[] listBoxDevice;
    /// <summary>
    /// Like listBoxDevice, these multi-choice filters are arrays; null and an empty array are
    /// distinct values that this class never turns into one another.
    /// </summary>
    private string[] examClass;
    private string[] examStatus;

    //预约号
    private string appointID;

    //检查号
    private string examId;

    //病历号
    private string patientID;
    private string visitID;
    private string patientName;
    private string sex;
    private string ageUnit;
    private string patientSource;
    /// <summary>
    /// examDept and examDepts are separate fields, as are reqDept and reqDepts; setting the single
    /// value never fills the array, and setting the array never fills the single value.
    /// </summary>
    private string examDept;
    private string[] examDepts;
    private string reqDept;
    private string[] reqDepts;
    private string reqPhysician;
    private string examPhysician;
    private string diagPhysician;
    /// <summary>
    /// The age bounds are kept as strings and never parsed here, so text such as "abc" is stored as
    /// given; the unit sits apart in ageUnit, and nothing here combines the three.
    /// </summary>
    private string ageFrom;
    private string ageTo;
    private string severity;
    private string diagResult;
    //申请起始日期
    private DateTime? reqStartDateTime;
    //申请结束日期
    private DateTime? reqEndDateTime;
    //诊断日期起止
    private DateTime? diagStartDateTime;
    /// <summary>
    /// Every date bound is nullable, with null as the unassigned value; no start is checked against
    /// its end, so a start later than its end is kept unchanged.
    /// </summary>
    private DateTime? diagEndDateTime;
    private DateTime? registStartDateTime;
    private DateTime? registEndDateTime;
    private DateTime? examEndDateTime;
    private DateTime? examStartDateTime;
    private string diagnose;
    private string sortOrder;
    /// <summary>
    /// searchCondition is one free string alongside the typed fields; assigning it neither fills
    /// nor clears any of them, and they do not change it.
    /// </summary>
    private string searchCondition;
    private bool isSearchData;
    private bool isAdvanced;
    private string custom1;
    private string custom2;
    private string printStatus;
    private string uploadStatus;
    private string exportStatus;
    private string fileDeliveryStatus;
    //床号
    private string sickBedNo;

    /// <summary>
    /// Paging values start at 0 on a new instance, and any int, zero or negative, is stored as
    /// given because the setter does no range check.
    /// </summary>
    public int RecordPerPage
    {
      get
      {
        return recordPerPage;
      }
      set
      {
        recordPerPage = value;
      }
    }

    public int CurPageNumber
    {
      get
      {
        return curPageNumber;
      }
      set
      {
        curPageNumber = value;
      }
    }

    /// <summary>
    /// The setter stores the array reference it is given and the getter hands back that same array,
    /// so elements a caller changes after assignment are seen through this property; the same holds
    /// for ExamClass, ExamStatus, ExamDepts and ReqDepts.
    /// </summary>
    public string[] ListBoxDevice
    {
      get { return listBoxDevice; }
      set { listBoxDevice = value; }
    }

    public string[] ExamClass
    {
      get
      {
        return examClass;
      }
      set
      {
        examClass = value;
      }
    }

    public string[] ExamStatus
    {
      get
      {
        return examStatus;
      }
      set
      {
        examStatus = value;
      }
    }

    public string AppointID
    {
      get { return appointID; }
      set { appointID = value; }
    }

    public string ExamId
    {
      get { return examId; }
      set { examId = value; }
    }

    //病历号
    public string PatientID
    {
      get { return patientID; }
      set { patientID = value; }
    }

    //就诊流水号
    public string VisitID
    {
      get { return visitID; }
      set { visitID = value; }
    }

    public string PatientName
    {
      get { return patientName; }
      set { patientName = value; }
    }

    public string Sex
    {
      get { return sex; }
      set { sex = value; }
    }

    public string AgeUnit
    {
      get { return ageUnit; }
      set { ageUnit = value; }
    }

    public string PatientSource
    {
      get { return patientSource; }
      set { patientSource = value; }
    }

    public string ExamDept
    {
      get { return examDept; }
      set { examDept = value; }
    }

    /// <summary>
    /// Independent of ExamDept; when both are set, this class does not decide which one applies.
    /// </summary>
    public string[] ExamDepts
    {
      get { return examDepts; }
      set { examDepts = value; }
    }

    public string ReqDept
    {
      get { return reqDept; }
      set { reqDept = value; }
    }

    /// <summary>
    /// Independent of ReqDept, in the same way that ExamDepts stands apart from ExamDept.
    /// </summary>
    public string[] ReqDepts
    {
      get { return reqDepts; }
      set { reqDepts = value; }
    }

    public string ReqPhysician
    {
      get { return reqPhysician; }
      set { reqPhysician = value; }
    }

    public string ExamPhysician
    {
      get { return examPhysician; }
      set { examPhysician = value; }
    }

    public string DiagPhysician
    {
      get { return diagPhysician; }
      set { diagPhysician = value; }
    }

    public string AgeFrom
    {
      get { return ageFrom; }
      set { ageFrom = value; }
    }

    public string AgeTo
    {
      get { return ageTo; }
      set { ageTo = value; }
    }

    public string Severity
    {
      get { return severity; }
      set { severity = value; }
    }

    public string DiagResult
    {
      get { return diagResult; }
      set { diagResult = value; }
    }

    public DateTime? ReqStartDateTime
    {
      get
      {
        return reqStartDateTime;
      }
      set
      {
        reqStartDateTime = value;
      }
    }

    public DateTime? ReqEndDateTime
    {
      get
      {
        return reqEndDateTime;
      }
      set
      {
        reqEndDateTime = value;
      }
    }

    public DateTime? DiagStartDateTime
    {
      get
      {
        return diagStartDateTime;
      }
      set
      {
        diagStartDateTime = value;
      }
    }

    public DateTime? DiagEndDateTime
    {
      get
      {
        return diagEndDateTime;
      }
      set
      {
        diagEndDateTime = value;
      }
    }

    public DateTime? RegistStartDateTime
    {
      get
      {
        return registStartDateTime;
      }
      set
      {
        registStartDateTime = value;
      }
    }

    public DateTime? RegistEndDateTime
    {
      get
      {
        return registEndDateTime;
      }
      set
      {
        registEndDateTime = value;
      }
    }

    /// <summary>
    /// Declaration order has no effect: ExamEndDateTime coming before ExamStartDateTime changes
    /// nothing in how either is stored or read.
    /// </summary>
    public DateTime? ExamEndDateTime
    {
      get
      {
        return examEndDateTime;
      }
      set
      {
        examEndDateTime = value;
      }
    }

    public DateTime? ExamStartDateTime
    {
      get
      {
        return examStartDateTime;
      }
      set
      {
        examStartDateTime = value;
      }
    }

    public string Diagnose
    {
      get { return diagnose; }
      set { diagnose = value; }
    }

    public string SortOrder
    {
      get { return sortOrder; }
      set { sortOrder = value; }
    }

    public string SearchCondition
    {
      get
      {
        return searchCondition;
      }
      set
      {
        searchCondition = value;
      }
    }

    /// <summary>
    /// Starts false on a new instance and only changes when a caller sets it; no other member reads
    /// it.
    /// </summary>
    public bool IsSearchData
    {
      get
      {
        return isSearchData;
      }
      set
      {
        isSearchData = value;
      }
    }

    /// <summary>
    /// Only stored; it neither hides nor clears any other property, so the other filters keep their
    /// values whatever this flag holds.
    /// </summary>
    public bool IsAdvanced
    {
      get
      {
        return isAdvanced;
      }
      set
      {
        isAdvanced = value;
      }
    }

    public string Custom1
    {
      get { return custom1; }
      set { custom1 = value; }
    }

    public string Custom2
    {
      get { return custom2; }
      set { custom2 = value; }
    }

    public string PrintStatus
    {
      get { return printStatus; }
      set { printStatus = value; }
    }

    public string UploadStatus
    {
      get { return uploadStatus; }
      set { uploadStatus = value; }
    }

    public string ExportStatus
    {
      get { return exportStatus; }
      set { exportStatus = value; }
    }

    public string FileDeliveryStatus
    {
      get { return fileDeliveryStatus; }
      set { fileDeliveryStatus = value; }
    }

    public string SickBedNo
    {
      get { return sickBedNo; }
      set { sickBedNo = value; }
    }

    /// <summary>
    /// This and each Min/Max property after it wrap a nullable int declared at the end of the
    /// class; a Min is never compared with its Max, so Min 100 with Max 60 is kept exactly as set.
    /// </summary>
    public int? HeartRateMin
    {
      get
      {
        return heartRateMin;
      }
      set
      {
        heartRateMin = value;
      }
    }

    public int? HeartRateMax
    {
      get
      {
        return heartRateMax;
      }
      set
      {
        heartRateMax = value;
      }
    }

    public int? PDurationMin
    {
      get
      {
        return pDurationMin;
      }
      set
      {
        pDurationMin = value;
      }
    }

    public int? PDurationMax
    {
      get
      {
        return pDurationMax;
      }
      set
      {
        pDurationMax = value;
      }
    }

    
    public int? PRIntervalMin
    {
      get
      {
        return prIntervalMin;
      }
      set
      {
        prIntervalMin = value;
      }
    }

    public int? PRIntervalMax
    {
      get
      {
        return prIntervalMax;
      }
      set
      {
        prIntervalMax = value;
      }
    }

    public int? QRSDurationMin
    {
      get
      {
        return qrsDurationMin;
      }
      set
      {
        qrsDurationMin = value;
      }
    }

    public int? QRSDurationMax
    {
      get
      {
        return qrsDurationMax;
      }
      set
      {
        qrsDurationMax = value;
      }
    }

    public int? QTIntervalMin
    {
      get
      {
        return qtIntervalMin;
      }
      set
      {
        qtIntervalMin = value;
      }
    }

    public int? QTIntervalMax
    {
      get
      {
        return qtIntervalMax;
      }
      set
      {
        qtIntervalMax = value;
      }
    }

    public int? QTcIntervalMin
    {
      get
      {
        return qtcIntervalMin;
      }
      set
      {
        qtcIntervalMin = value;
      }
    }

    public int? QTcIntervalMax
    {
      get
      {
        return qtcIntervalMax;
      }
      set
      {
        qtcIntervalMax = value;
      }
    }

    public int? PAxisMin
    {
      get
      {
        return pAxisMin;
      }
      set
      {
        pAxisMin = value;
      }
    }

    public int? PAxisMax
    {
      get
      {
        return pAxisMax;
      }
      set
      {
        pAxisMax = value;
      }
    }

    public int? QRSAxisMin
    {
      get
      {
        return qrsAxisMin;
      }
      set
      {
        qrsAxisMin = value;
      }
    }

    public int? QRSAxisMax
    {
      get
      {
        return qrsAxisMax;
      }
      set
      {
        qrsAxisMax = value;
      }
    }

    public int? TAxisMin
    {
      get
      {
        return tAxisMin;
      }
      set
      {
        tAxisMin = value;
      }
    }

    public int? TAxisMax
    {
      get
      {
        return tAxisMax;
      }
      set
      {
        tAxisMax = value;
      }
    }
  
    /// <summary>
    /// The explicit null matches the default of int?, so these initializers change no starting
    /// value; fields declared after the properties that use them are legal in C#.
    /// </summary>
    private int? heartRateMin = null;
    private int? heartRateMax = null;
    private int? pDurationMin = null;
    private int? pDurationMax = null;
    private int? prIntervalMin = null;
    private int? prIntervalMax = null;
    private int? qrsDurationMin = null;
    private int? qrsDurationMax = null;
    private int? qtIntervalMin = null;
    private int? qtIntervalMax = null;
    private int? qtcIntervalMin = null;
    private int? qtcIntervalMax = null;
    private int? pAxisMin = null;
    private int? pAxisMax = null; 
    private int? qrsAxisMin = null;
    private int? qrsAxisMax = null;
    private int? tAxisMin = null;
    private int? tAxisMax = null;
  }
}
