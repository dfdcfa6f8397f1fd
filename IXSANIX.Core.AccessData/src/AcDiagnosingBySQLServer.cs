using System;
using System.Data;
using System.Data.SqlClient;
using IXSANIX.Core.DbSql;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// Every member here forwards straight to the remote diagnosing web service and returns its
    /// result unchanged; nothing in this class opens a database connection.
    /// </summary>
    public class AcDiagnosingBySQLServer : AcDiagnosing
    {
        private IXSANIX.Core.AccessData.WsDiagnosingHost.WsDiagnosing WsDiagnosing;

        public AcDiagnosingBySQLServer()
        {
            // The service client lives in a static slot on IXSANIXWebServiceConfig, so it is
            // built once on first construction and every later instance reuses that same proxy.
            if (IXSANIXWebServiceConfig.DataDiagnosing == null)
            {
                IXSANIXWebServiceConfig.DataDiagnosing = new IXSANIX.Core.AccessData.WsDiagnosingHost.WsDiagnosing();
            }
            this.WsDiagnosing = IXSANIXWebServiceConfig.DataDiagnosing;
        }



        #region Diagnosing status methods
        /// <summary>
        /// 获得该检查的诊断结果状态码
        /// </summary>
        /// <param name="examid">检查号</param>
        /// <returns>"-1":警告或异常-- "0":未使用--"1":草稿-- "2":最终诊断 -- "3":审核--"4":修改</returns>
        public override string GetResultStatusByExamId(string examid)
        {
            return WsDiagnosing.GetResultStatusByExamId(examid);
        }
        /// <summary>
        /// 专用于修改intheDataBase属性
        /// </summary>
        /// <param name="examid"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public override int updateRecordStatus(String examid, String status)
        {
            return WsDiagnosing.updateRecordStatus(examid, status);

        }

        /// <summary>
        /// 在诊断记录上，标记出诊断结果已被导出。
        /// </summary>
        /// <param name="examId"></param>
        /// <returns></returns>
        public override int UpdateExportStatus(string examId)
        {
            return WsDiagnosing.UpdateExportStatus(examId);
        }
        #endregion Diagnosing status methods

        #region Diagnosing record methods
        /// <summary>
        /// 获得诊断数据
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public override DataTable GetDiagnoseResult(string guid)
        {
            DataTable dt= WsDiagnosing.GetDiagnoseResult(guid);
            return dt;
        }
        /// <summary>
        /// 检查要诊断的检查是否正在被他人诊断
        /// </summary>
        /// <param name="examId"></param>
        /// <param name="UserId"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public override bool IsInDiagnosing(string examId, string UserId, string guid)
        {
            // Paired with InsertToIN_DIAGNOSING and DeleteByExamID, which add and remove the
            // IN_DIAGNOSING row that marks an exam as being diagnosed; the guid identifies this
            // diagnosing client.
            return WsDiagnosing.IsInDiagnosing(examId, UserId, guid);
        }
        /// <summary>
        /// 置诊断记录为修改状态。
        /// </summary>
        /// <param name="status"></param>
        /// <param name="examId"></param>
        /// <returns>Returns the number of rows affected. </returns>
        public override int UpdateModifyStatus(string status, string examId)
        {
            // The service takes the exam id first, while this override receives status first; the
            // swap here is required, so keep this argument order.
            return WsDiagnosing.UpdateModifyStatus(examId, status);
        }
        /// <summary>
        /// 向IN_DIAGNOSING表插入一行数据
        /// </summary>
        /// <param name="examId">检查号</param>
        /// <param name="UserId">用户号</param>
        /// <param name="guid">该诊断系统全局唯一字符串</param>
        /// <returns></returns>
        public override int InsertToIN_DIAGNOSING(string examId, string UserId, string guid)
        {
            return WsDiagnosing.InsertToIN_DIAGNOSING(examId, UserId, guid);

        }

        /// <summary>
        ///根据examID从IN_DIAGNOSING表中删除条目
        /// </summary>
        /// <param name="examId">诊断记录对应的检查号</param>
        /// <returns>Returns the number of rows affected. </returns>
        public override int DeleteByExamID(string examId)
        {
            return WsDiagnosing.DeleteByExamID(examId);
        }
        #endregion Diagnosing record methods

        //save DIAGNOSING_RESULT
        public override int SaveDiagnosingItem(string examId, string status)
        {
            return WsDiagnosing.SaveDiagnosingItem(examId, status);
        }

        //save FLAG_PRINTED
        public override int SavePrintedFlag(string examID)
        {
            return WsDiagnosing.SavePrintedFlag(examID);
        }

        //get the all users
        public override DataTable GetAllUsers()
        {
            return WsDiagnosing.GetAllUsers();
        }

        //get the diagnoseLevel by exam Id
        //-1为异常或警告，0为未诊断,1为草稿,2为最终诊断,3为已审核待修改,4为审核后已修改并保存
        public override Int32 GetDiagnosisLevelByExamId(string examID)
        {
            return WsDiagnosing.GetDiagnosisLevelByExamId(examID);
        }
    }
}
