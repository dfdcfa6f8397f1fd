using System; using System.Linq; using System.Windows.Forms; using Xunit;
namespace IXSANIX.Core.UI.Tests {
public class Smoke {
  static Smoke() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TestDatabase).TypeHandle); }
  [Fact] public void OpenAll() {
    var types = typeof(UcStatistic).Assembly.GetTypes().Where(t => typeof(Control).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null).OrderBy(t => t.Name);
    foreach (var t in types) {
      string r = "OK";
      try {
        Control c = (Control)Activator.CreateInstance(t);
        Form host;
        if (c is Form) { host = (Form)c; } else { host = new Form(); host.Controls.Add(c); }
        host.Shown += (o, e) => { };
        host.Show(); Application.DoEvents(); host.Close(); host.Dispose();
      } catch (Exception ex) { var e = ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex; r = e.GetType().Name + ": " + e.Message + " @ " + (e.StackTrace ?? "").Split('\n').FirstOrDefault(l => l.Contains("IXSANIX")); }
      System.IO.File.AppendAllText("/tmp/smoke16.txt", t.Name + " => " + r + "\n");
    }
  }
}}
