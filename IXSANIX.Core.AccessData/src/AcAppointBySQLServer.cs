/*
 * Serves the same appointment queries through a web service proxy instead of a local database
 * object. Every instance shares one proxy kept in IXSANIXWebServiceConfig.DataAppoint, and each
 * method forwards its arguments unchanged and returns the proxy's table.
 */
using System;
using System.Data;
using IXSANIX.Core.AccessData.WsAppointHost;

namespace IXSANIX.Core.AccessData
{
    public class AcAppointBySQLServer : AcAppoint
    {
        public AcAppointBySQLServer()
        {
            // The proxy is created only on the first construction; later instances pick up the
            // stored one, so settings applied to it carry across all of them.
            if (IXSANIXWebServiceConfig.DataAppoint == null)
            {
                IXSANIXWebServiceConfig.DataAppoint = new WsAppoint();
            }
            wsAppoint = IXSANIXWebServiceConfig.DataAppoint;
        }
        WsAppointHost.WsAppoint wsAppoint;

        public override DataTable GetAppointTable(string patientId, DateTime startDate, DateTime endDate,
            string patientName, string diviceId, string examClassName, string deptName, string technician, string visitId, string examId,
            string appointId, string reqDeptName, string count, string examItem)
        {

            return wsAppoint.GetAppointTable(patientId, startDate, endDate, patientName, diviceId, examClassName,
           deptName, technician, visitId, examId, appointId, reqDeptName, count, examItem);
        }

        public override DataTable getAppointByAppointId(string appointID)
        {
            return wsAppoint.getAppointByAppointId(appointID);
        }

        public override DataTable GetDiagnosisInfo(string deviceId, ref int count)
        {
            // count is passed by reference so the value set by the service comes back to the
            // caller.
            return wsAppoint.GetDiagnosisInfo(deviceId, ref count);
        }

        public override DataTable GetExamFileTable(string patientId)
        {
            return wsAppoint.GetExamFileTable(patientId);
        }
    }
}
