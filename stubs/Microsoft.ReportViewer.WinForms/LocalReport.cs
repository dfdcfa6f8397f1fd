// Stand-in for Microsoft.Reporting.WinForms (Microsoft's report viewer and RDLC renderer, which
// no package registry serves). It holds only the members the workstation calls (the offline
// print of EMFStreamPrintDocument). There is no report renderer here: Render says so, and the
// caller passes that error on to its print job.
using System;
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Makes the stream a rendered page is written to.
    /// </summary>
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    /// <summary>
    /// A problem met while a report was rendered.
    /// </summary>
    public sealed class Warning
    {
        public Warning(string code, string message)
        {
            Code = code;
            Message = message;
        }

        public string Code { get; private set; }

        public string Message { get; private set; }
    }

    /// <summary>
    /// A report rendered on this computer.
    /// </summary>
    public class LocalReport
    {
        /// <summary>
        /// Renders the report page by page into the streams the callback makes.
        /// </summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            warnings = new Warning[0];
            throw new NotSupportedException("No report renderer is available for format " + format + ".");
        }
    }
}
