/*
 * Hosts AutoMatch as the Windows service "MatchService". On start, it logs the executable's
 * description and version, turns on AutoUpload and starts the AutoMatch instance. Any exception
 * from that start is logged with its stack trace and then rethrown. On stop, it only writes a log
 * entry.
 */
using IXSANIX.Core.Scan;
using IXSANIX.Core.Error;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;

namespace IXSANIX.Server.AutoMatchService
{
    public class MatchService : ServiceBase
    {
        private IContainer components = null;
        /// <summary>
        /// One AutoMatch instance is created with the service object and used for its whole
        /// lifetime.
        /// </summary>
        AutoMatch autoMatch = new AutoMatch();
        public MatchService()
        {
            InitializeComponent();
        }

        /// <summary>
        /// on start
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            // Builds text such as "<FileDescription> <FileVersion> Started Successfully!" from the
            // running executable's version resource.
            string version_info = Process.GetCurrentProcess().MainModule.FileVersionInfo.FileDescription
                   + " " + Process.GetCurrentProcess().MainModule.FileVersionInfo.FileVersion + " Started Successfully!";
            ErrorProcessing.WriteInformationLog(version_info);
            // AutoUpload is set before Start, so the setting is already in place when matching
            // begins.
            autoMatch.AutoUpload = true;
            try
            {
                autoMatch.Start();

            }
            catch (Exception error)
            {
                ErrorProcessing.WriteErrorLog(error.Message + error.StackTrace);
                // Rethrowing makes OnStart fail, so the service control manager does not report
                // the service as running.
                throw error;
            }
        }

        /// <summary>
        /// On stop
        /// </summary>
        protected override void OnStop()
        {
            string version_info = Process.GetCurrentProcess().MainModule.FileVersionInfo.FileDescription
                + " " + Process.GetCurrentProcess().MainModule.FileVersionInfo.FileVersion + " Stopped Successfully!";
            ErrorProcessing.WriteInformationLog(version_info);
        }

        /// <summary>
        /// release resource
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Initialize Component
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // MatchService
            // 
            this.ServiceName = "MatchService"; 
        }
    }
}
