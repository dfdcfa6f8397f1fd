using System.Reflection;
using System.Runtime.InteropServices;

// Product name and version: Application.ProductName and ProductVersion read them (the
// single-instance mutex name, the user data folder, the version shown at login).
[assembly: AssemblyTitle("ECG Workstation")]
[assembly: AssemblyProduct("ECG Workstation")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: ComVisible(false)]
