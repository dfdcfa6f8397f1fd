/*
 * Runs the program's own config save in a separate AppDomain whose entry assembly is a throwaway
 * exe, then checks what the save left in that exe's config. The test compiles an empty exe into a
 * temp folder and copies the shipped App.config beside it with some values altered. It starts the
 * exe in a new domain, runs SaveAddress there, and unloads the domain. Last, it reads the written
 * file back: the new service address must be in it, and so must the altered gateway values and the
 * startup element.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Xml;
using Xunit;

namespace IXSANIX.Core.AccessData.Tests
{
    /// <summary>Saving a web-service address writes the program's config (its exe's, beside it).</summary>
    public class WebServiceAddressSaveTests
    {
        /// <summary>The save as WebServiceSetting makes it: every service at the new server.</summary>
        private static void SaveAddress()
        {
            IXSANIXWebServiceConfig config = new IXSANIXWebServiceConfig();
            Dictionary<string, string> urls = new Dictionary<string, string>();
            foreach (SettingsPropertyValue value in config.DataSettingsPropertyValues)
            {
                urls.Add(value.Name, "http://127.0.0.1:8081/" + value.Name + ".asmx");
            }
            config.WsPath = urls;
            config.SaveIXSANIXWebServiceConfig();
        }

        [Fact]
        public void SavingAnAddressKeepsTheGatewaySettingsAndStartupOfTheProgramsConfig()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ixsanix_ws_save_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The program's exe, the entry assembly whose config the save writes (the test host has none).
            string exe = Path.Combine(folder, "ECG Workstation.exe");
            // The source is only an empty Main, so the exe does nothing when run; the assert stops
            // the test here if compiling fails.
            Assert.False(new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe }, "static class P { static void Main() { } }").Errors.HasErrors);
            string shipped = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../IXSANIX/App.config"));
            // Every False value becomes True and every 9100 becomes 9123, so the asserts on
            // EnableHL7Gateway and GatewayPort can tell that the save kept what was in the file.
            File.WriteAllText(exe + ".config", shipped.Replace("<value>False</value>", "<value>True</value>").Replace("<value>9100</value>", "<value>9123</value>"));
            // The new domain takes the test domain's setup information, so it can load the same
            // assemblies.
            AppDomain program = AppDomain.CreateDomain("program", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // ExecuteAssembly runs the empty Main first, making the exe that domain's entry
                // assembly; DoCallBack then runs the static SaveAddress inside the same domain.
                program.ExecuteAssembly(exe);
                program.DoCallBack(SaveAddress);
            }
            finally
            {
                // Unloading in finally releases the domain even when the save throws.
                AppDomain.Unload(program);
            }
            XmlDocument saved = new XmlDocument();
            saved.Load(exe + ".config");
            // The folder is removed as soon as the file is loaded, so it is gone before any assert
            // can fail.
            Directory.Delete(folder, true);
            Assert.Equal("http://127.0.0.1:8081/IXSANIX_Core_AccessData_WsUcLoginDialogHost_WsUcLogin.asmx",
                saved.SelectSingleNode("//setting[@name='IXSANIX_Core_AccessData_WsUcLoginDialogHost_WsUcLogin']/value").InnerText);
            Assert.Equal("True", saved.SelectSingleNode("//SolroRio.SystemSettings/setting[@name='EnableHL7Gateway']/value").InnerText);
            Assert.Equal("9123", saved.SelectSingleNode("//SolroRio.SystemSettings/setting[@name='GatewayPort']/value").InnerText);
            Assert.NotNull(saved.SelectSingleNode("/configuration/startup/supportedRuntime"));
        }
    }
}
