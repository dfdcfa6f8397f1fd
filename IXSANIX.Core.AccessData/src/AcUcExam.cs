namespace IXSANIX.Core.AccessData
{
    using System.Data;

    using IXSANIX.Core.Data;
    using IXSANIX.Core.DbSql.FunctionModule;
    using IXSANIX.Core.DbSql.Dictionary;
    using IXSANIX.Core.AccessData.WsUcExamHost;
    using IXSANIX.Core.AccessData;

    /// <summary>
    /// 在ENS.Core.AccessData命名空間下，
    /// 定義所有訪問物理數據的抽象類，
    /// 通過DbType和繼承實現 訪問PostgreSql和SQLServer數據庫的功能
    /// </summary>
    public abstract class AcUcExam 
    {
        /// <summary>
        /// 根據檢查號號獲取 檢查相關的數據 主要針對檢查申請單
        /// </summary>
        /// <param name="examID">檢查號</param>
        /// <returns>包含檢查信息的表</returns>
        public abstract DataTable GetExamMasterTableByExamID(string examID);

        /// <summary>
        /// 根據檢查號，檢索出 消息服務界面所要求的信息 
        /// </summary>
        /// <param name="examId">ExamMaster表的ID</param>
        /// <returns>包含檢查信息的表</returns>
        public abstract DataTable GetMessageInforByExamID(string examId);

        /// <summary>
        /// 根據患者號，獲取檢查相關的數據 主要針對檢查申請單
        /// </summary>
        /// <param name="patientID">患者號</param>
        /// <returns>包含檢查信息的表</returns>
        public abstract DataTable GetExamMasterTableByPatientID(string patientID);

        /// <summary>
        /// 根據預約id 來獲取檢查相關信息，主要是針對 申請單
        /// </summary>
        /// <param name="appointID">預約id</param>
        /// <returns>一條患者檢查相關的信息</returns>
        public abstract DataTable GetExamMasterTableByAppointID(string appointID);

        /// <summary>
        /// 根據patientID、visitid 得到檢查項目
        /// </summary>
        /// <param name="visitID">就診號</param>
        /// <param name="patientSource">病人來源</param>
        /// <returns>檢查項目數據集</returns>
        public abstract DataTable GetExamMasterTableByVisitID(string visitID, string patientSource);
        /// <summary>
        /// The name for a sex flag comes from UcExam for "Local" and from the web service for
        /// "Network". Which flag values are accepted is decided there, not here.
        /// </summary>
        public abstract string GetSexName(string sexFlag);

        public abstract DataTable GetPatientSource();

        /// <summary>
        /// This maps one patient source code to its name. It is the single-value counterpart of
        /// GetPatientSource.
        /// </summary>
        public abstract string GetPatientSourceNameByCode(string patientSourceCode);

        /// <summary>
        /// 根據檢查ID刪除對應的exammaster記錄
        /// </summary>
        /// <param name="examID">檢查ID</param>
        /// <returns>刪除的記錄條數</returns>
        public abstract int DeleteRecordByExamID(string examID);

        /// <summary>
        /// 獲取登記統計時已登記檢查數和已檢查檢查數
        /// </summary>
        public abstract int GetExamedTotalityExamed(string sql);

        /// <summary>
        /// 根據檢查ID查詢檢查設備號
        /// </summary>
        /// <param name="examID">檢查ID</param>
        /// <returns>檢查設備號</returns>
        public abstract string GetExamDeptByExamID(string examID);

        /// <summary>
        /// 更新圖像提交狀態
        /// </summary>
        /// <param name="examID">檢查號數組</param>
        /// <returns>更新記錄數</returns>
        public abstract int UpdateFileDeliveryStatus(string[] examID);

        /// <summary>
        /// 工廠模式創建實例
        /// 調用AcUcExam（訪問UcExam方法的類）
        /// 這個類對於Ens依賴性很高由於訪問的數據庫物理類型的表示不一致
        /// 所以設置此方法生成不同數據訪問類
        /// </summary>
        /// <returns>包含AcUcExam 的實例</returns>
        public static AcUcExam GetUcExamInstance()
        {
            // Only "Network" and "Local" produce an instance; any other value returns null, so
            // callers must check the result before use.
            AcUcExam accessUcExam = null;
            // The type is read from configuration on every call. The comparisons below are exact
            // and case-sensitive, so "network" also yields null.
            string dbType = IXSANIX.Core.Data.DbType.GetDbType();
            if (dbType == "Network")
            {
                // "Network" sends every call through the WsUcExam web-service proxy instead of a
                // database connection.
                accessUcExam = new AcUcExamBySqlServer();
            }
            else if (dbType == "Local")
            {
                // "Local" reads the database through UcExam, and the type string is handed to
                // UcExam unchanged.
                accessUcExam = new AcUcExamByPostgreSql(dbType);
            }
            else
            {
                return null;
            }
            return accessUcExam;
        }
    }

    /// <summary>
    ///  包含AcUcExam 的方法
    /// </summary>
    public class AcUcExamByPostgreSql : AcUcExam
    {
        /// <summary>
        /// 申請單數據訪問
        /// </summary>
        private UcExam ucExam;

        /// <summary>
        /// 初始化UcExam
        /// </summary>
        /// <param name="dbType">數據庫類型</param>
        public AcUcExamByPostgreSql(string dbType)
        {
            // There is one UcExam per instance, and every method except UpdateFileDeliveryStatus
            // goes through it.
            ucExam = new UcExam(dbType);
        }

        /// <summary>
        /// 根據檢查號號獲取 檢查相關的數據 主要針對檢查申請單
        /// </summary>
        /// <param name="examID">檢查號</param>
        /// <returns>包含檢查信息的表</returns>
        public override DataTable GetExamMasterTableByExamID(string examID)
        {
            // This and the following overrides forward their arguments unchanged. Any null or
            // empty handling is left to UcExam.
            return ucExam.GetExamMasterTableByExamID(examID);
        }

        /// <summary>
        /// 根據檢查號，檢索出 消息服務界面所要求的信息 
        /// </summary>
        /// <param name="examId">ExamMaster表的ID</param>
        /// <returns>包含檢查信息的表</returns>
        public override DataTable GetMessageInforByExamID(string examId)
        {
            return ucExam.GetMessageInforByExamID(examId);
        }

        /// <summary>
        /// 根據患者號，獲取檢查相關的數據 主要針對檢查申請單
        /// </summary>
        /// <param name="patientID">患者號</param>
        /// <returns>包含檢查信息的表</returns>
        public override DataTable GetExamMasterTableByPatientID(string patientID)
        {
            return ucExam.GetExamMasterTableByPatientID(patientID);
        }

        /// <summary>
        /// 根據預約id 來獲取檢查相關信息，主要是針對 申請單
        /// </summary>
        /// <param name="appointID">預約id</param>
        /// <returns>一條患者檢查相關的信息</returns>
        public override DataTable GetExamMasterTableByAppointID(string appointID)
        {
            return ucExam.GetExamMasterTableByAppointID(appointID);
        }

        /// <summary>
        /// 根據patientID、visitid 得到檢查項目
        /// </summary>
        /// <param name="visitID">就診號</param>
        /// <param name="patientSource">病人來源</param>
        /// <returns>檢查項目數據集</returns>
        public override DataTable GetExamMasterTableByVisitID(string visitID, string patientSource)
        {
            return ucExam.GetExamMasterTableByVisitID(visitID, patientSource);
        }

        /// <summary>
        /// 根據sex_flag 得到性別名稱
        /// </summary>
        /// <param name="sexFlag">性別標誌</param>
        /// <returns>sexName</returns>
        public override string GetSexName(string sexFlag)
        {
            return ucExam.GetSexName(sexFlag);
        }

        /// <summary>
        /// 獲取病人來源
        /// </summary>
        /// <returns>病人來源數據集</returns>
        public override DataTable GetPatientSource()
        {
            return ucExam.GetPatientSource();
        }

        /// <summary>
        ///  根據病人來源代碼獲取名稱
        /// </summary>
        /// <returns>病人來源名稱</returns>
        public override string GetPatientSourceNameByCode(string patientSourceCode)
        {
            return ucExam.GetPatientSourceNameByCode(patientSourceCode);
        }

        /// <summary>
        /// 根據檢查ID刪除對應的exammaster記錄
        /// </summary>
        /// <param name="examID">檢查ID</param>
        /// <returns>刪除的記錄條數</returns>
        public override int DeleteRecordByExamID(string examID)
        {
            return ucExam.DeleteRecordByExamID(examID);
        }

        /// <summary>
        /// 獲取登記統計時已登記檢查數和已檢查檢查數
        /// </summary>
        public override int GetExamedTotalityExamed(string sql)
        {
            // The SQL text comes from the caller and is passed on as given. The result is a single
            // integer count.
            return ucExam.GetExamedTotalityExamed(sql);
        }

        /// <summary>
        /// 根據檢查ID查詢檢查設備號
        /// </summary>
        /// <param name="examID">檢查ID</param>
        /// <returns>檢查設備號</returns>
        public override string GetExamDeptByExamID(string examID)
        {
            return ucExam.GetExamDeptByExamID(examID);
        }

        /// <summary>
        /// 更新圖像提交狀態
        /// </summary>
        /// <param name="examID">檢查號數組</param>
        /// <returns>更新記錄數</returns>
        public override int UpdateFileDeliveryStatus(string[] examID)
        {
            // Unlike the other methods, this bypasses ucExam and builds a new ExamMaster on each
            // call. It also reads the db type again from configuration instead of using the value
            // given to the constructor.
            ExamMaster accessExamMaster = new ExamMaster(IXSANIX.Core.Data.DbType.GetDbType());
            return accessExamMaster.UpdateFileDeliveryStatus(examID);

        }
    }

    /// <summary>
    /// 包含AcUcExam 的方法
    /// </summary>
    public class AcUcExamBySqlServer : AcUcExam
    {
        /// <summary>
        /// 申請單訪問類
        /// </summary>
        private WsUcExam WsUcExam;
        /// <summary>
        /// The factory builds this class only when the db type is "Network".
        /// </summary>
        public AcUcExamBySqlServer()
        {
            // The proxy is created once and kept in IXSANIXWebServiceConfig.DataUcExam, so every
            // instance built afterwards shares that same object.
            if (IXSANIXWebServiceConfig.DataUcExam == null)
            {
                IXSANIXWebServiceConfig.DataUcExam = new WsUcExam();
            }

            // The reference is copied into a field at construction. Replacing DataUcExam later
            // does not affect instances that already exist.
            WsUcExam = IXSANIXWebServiceConfig.DataUcExam;
        }

        /// <summary>
        /// 根據檢查號號獲取 檢查相關的數據 主要針對檢查申請單
        /// </summary>
        /// <param name="examID">檢查號</param>
        /// <returns>包含檢查信息的表</returns>
        public override DataTable GetExamMasterTableByExamID(string examID)
        {
            // This and the following overrides call the web service directly. Service or network
            // errors are not caught here and reach the caller.
            return WsUcExam.GetExamMasterTableByExamID(examID);
        }

        /// <summary>
        /// 根據檢查號，檢索出 消息服務界面所要求的信息 
        /// </summary>
        /// <param name="examId">ExamMaster表的ID</param>
        /// <returns>包含檢查信息的表</returns>
        public override DataTable GetMessageInforByExamID(string examId)
        {
            return WsUcExam.GetMessageInforByExamID(examId);
        }

        /// <summary>
        /// 根據患者號，獲取檢查相關的數據 主要針對檢查申請單
        /// </summary>
        /// <param name="patientID">患者號</param>
        /// <returns>包含檢查信息的表</returns>
        public override DataTable GetExamMasterTableByPatientID(string patientID)
        {
            return WsUcExam.GetExamMasterTableByPatientID(patientID);
        }

        /// <summary>
        /// 根據預約id 來獲取檢查相關信息，主要是針對 申請單
        /// </summary>
        /// <param name="appointID">預約id</param>
        /// <returns>一條患者檢查相關的信息</returns>
        public override DataTable GetExamMasterTableByAppointID(string appointID)
        {
            return WsUcExam.GetExamMasterTableByAppointID(appointID);
        }
        /// <summary>
        /// 根據patientID、visitid 得到檢查項目
        /// </summary>
        /// <param name="visitID">就診號</param>
        /// <param name="patientSource">病人來源</param>
        /// <returns>檢查項目數據集</returns>
        public override DataTable GetExamMasterTableByVisitID(string visitID, string patientSource)
        {
            return WsUcExam.GetExamMasterTableByVisitID(visitID, patientSource);
        }

        /// <summary>
        /// 根據sex_flag 得到性別名稱
        /// </summary>
        /// <param name="sexFlag">性別標誌</param>
        /// <returns>sexName</returns>
        public override string GetSexName(string sexFlag)
        {
            return WsUcExam.GetSexName(sexFlag);
        }

        /// <summary>
        /// 獲取病人來源
        /// </summary>
        /// <returns>病人來源數據集</returns>
        public override DataTable GetPatientSource()
        {
            return WsUcExam.GetPatientSource();
        }

        /// <summary>
        ///  根據病人來源代碼獲取名稱
        /// </summary>
        /// <returns>病人來源名稱</returns>
        public override string GetPatientSourceNameByCode(string patientSourceCode)
        {
            return WsUcExam.GetPatientSourceNameByCode(patientSourceCode);
        }

        /// <summary>
        /// 根據檢查ID刪除對應的exammaster記錄
        /// </summary>
        /// <param name="examID">檢查ID</param>
        /// <returns>刪除的記錄條數</returns>
        public override int DeleteRecordByExamID(string examID)
        {
            return WsUcExam.DeleteRecordByExamID(examID);
        }

        /// <summary>
        /// 獲取登記統計時已登記檢查數和已檢查檢查數
        /// </summary>
        public override int GetExamedTotalityExamed(string sql)
        {
            return WsUcExam.GetExamedTotalityExamed(sql);
        }

        /// <summary>
        /// 根據檢查ID查詢檢查設備號
        /// </summary>
        /// <param name="examID">檢查ID</param>
        /// <returns>檢查設備號</returns>
        public override string GetExamDeptByExamID(string examID)
        {
            return WsUcExam.GetExamDeptByExamID(examID);
        }

        /// <summary>
        /// 更新圖像提交狀態
        /// </summary>
        /// <param name="examID">檢查號數組</param>
        /// <returns>更新記錄數</returns>
        public override int UpdateFileDeliveryStatus(string[] examID)
        {
            // The whole array is sent in one service call, while the local variant goes through
            // ExamMaster.
            return WsUcExam.UpdateFileDeliveryStatus(examID);
        }
    }

    public class AcHL7
    {
        public AcHL7()
        {

        }
    }
}
