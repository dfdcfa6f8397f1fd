/*
 * Registers a Windows service named "MatchService" that runs under the LocalSystem account and
 * starts automatically. It also drives that service around installation: right after install it
 * starts the service, and before uninstall it stops it. The constructor must run
 * InitializeComponent first, because both the start and stop helpers read the service name from
 * the serviceInstaller field it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace IXSANIX.Server.AutoMatchService
{
    /// <summary>
    /// RunInstaller(true) makes the installer tools pick up this class when the assembly is
    /// installed.
    /// </summary>
    [RunInstaller(true)]
    public class AutoMatchInstaller : Installer
    {
        private IContainer components = null;
        private ServiceProcessInstaller serviceProcessInstaller;
        private ServiceInstaller serviceInstaller;


        public AutoMatchInstaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 安装之前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InstallerAutoMatch_BeforeInstall(object sender, InstallEventArgs e)
        {
        }

        /// <summary>
        /// 安装之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InstallerAutoMatch_AfterInstall(object sender, InstallEventArgs e)
        {
            // Automatic start type only takes effect at boot, so the service is started here to
            // run at once without a reboot.
            StartAutoMatchService();
        }

        /// <summary>
        /// 卸载之前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InstallerAutoMatch_BeforeUninstall(object sender, InstallEventArgs e)
        {
            // Stopping first keeps the service from still running while its registration is
            // removed.
            StopAutoMatchService();
        }

        /// <summary>
        /// 开始服务
        /// </summary>
        private void StartAutoMatchService()
        {
            System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController();
            sc.ServiceName = serviceInstaller.ServiceName;
            // Only a Stopped service is started; a service in any other state, such as
            // StartPending or Paused, is left alone.
            if (sc.Status == System.ServiceProcess.ServiceControllerStatus.Stopped)
            {
                // An InvalidOperationException from starting or waiting is caught and dropped, so
                // installation still completes.
                try
                {
                    sc.Start();
                    // WaitForStatus without a timeout blocks until the service reports Running.
                    sc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running);
                }
                catch (InvalidOperationException)
                {

                }
            }
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        private void StopAutoMatchService()
        {
            System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController();
            sc.ServiceName = serviceInstaller.ServiceName;
            // Only a Running service is stopped; a paused or pending service is left in its
            // current state.
            if (sc.Status == System.ServiceProcess.ServiceControllerStatus.Running)
            {
                try
                {
                    // As with starting, an InvalidOperationException here is swallowed, so
                    // uninstall goes on.
                    sc.Stop();
                    sc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped);
                }
                catch (InvalidOperationException)
                {

                }
            }
        }

        /// <summary>
        /// 释放资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on explicit disposal, and only when one was set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstaller
            // 
            this.serviceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller.Password = null;
            this.serviceProcessInstaller.Username = null;
            // 
            // serviceInstaller
            // 
            this.serviceInstaller.Description = "Auto Match Service";
            this.serviceInstaller.ServiceName = "MatchService";
            this.serviceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // Installers
            // 
            this.Installers.AddRange(new Installer[] {
            this.serviceProcessInstaller,
            this.serviceInstaller});
            this.BeforeUninstall += new InstallEventHandler(InstallerAutoMatch_BeforeUninstall);
            this.BeforeInstall += new InstallEventHandler(InstallerAutoMatch_BeforeInstall);
            this.AfterInstall += new InstallEventHandler(InstallerAutoMatch_AfterInstall);
        }
    }
}
