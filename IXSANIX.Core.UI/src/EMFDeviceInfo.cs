/*
 * Holds page size, margin and output settings for rendering a report, and turns them into the
 * DeviceInfo XML string returned by DeviceInfoString. The object is filled through its setters and
 * read when the XML is needed. Only the output format, page size and margins reach the XML. The
 * DPI, colour depth and page range are stored but never written out.
 */
namespace IXSANIX.Core.UI
{
    public class EMFDeviceInfo
    {
        /// <summary>
        /// Fixed at 24 because ColorDepth has only a getter, so nothing outside this class can
        /// change it.
        /// </summary>
        private int colorDepth = 24;
        private int dpiX = 300;
        private int dpiY = 300;
        private int startPage = 1;
        /// <summary>
        /// Has no initializer, so EndPage is 0 until it is set, unlike StartPage, which starts at
        /// 1.
        /// </summary>
        private int endPage;
        /// <summary>
        /// Margins and page sizes are in inches, since DeviceInfoString appends "in" to each; a
        /// default of 0 is written as 0in rather than left out.
        /// </summary>
        private decimal marginBottom = 0;
        private decimal marginTop = 0;
        private decimal marginLeft = 0;
        private decimal marginRight = 0;
        /// <summary>
        /// Written unchanged as the text of the OutputFormat element.
        /// </summary>
        private string outputFormat = "EMF";
        private decimal pageHeight = 0;
        private decimal pageWidth = 0;
        public EMFDeviceInfo()
        {
        }
        /// <summary>
        /// 色深
        /// </summary>
        public int ColorDepth
        {
            get { return colorDepth; }
        }
        /// <summary>
        /// DPI
        /// </summary>
        public int DpiX
        {
            get { return dpiX; }
            set { dpiX = value; }
        }
        /// <summary>
        /// DPI
        /// </summary>
        public int DpiY
        {
            get { return dpiY; }
            set { dpiY = value; }
        }
        /// <summary>
        /// 末尾页
        /// </summary>
        public int EndPage
        {
            get { return endPage; }
            set { endPage = value; }
        }
        /// <summary>
        /// 开始页
        /// </summary>
        public int StartPage
        {
            get { return startPage; }
            set { startPage = value; }
        }
        /// <summary>
        /// 底边距
        /// </summary>
        public decimal MarginBottom
        {
            get { return marginBottom; }
            set { marginBottom = value; }
        }
        /// <summary>
        /// 上边距
        /// </summary>
        public decimal MarginTop
        {
            get { return marginTop; }
            set { marginTop = value; }
        }
        /// <summary>
        /// 左边距
        /// </summary>
        public decimal MarginLeft
        {
            get { return marginLeft; }
            set { marginLeft = value; }
        }
        /// <summary>
        /// 右边距
        /// </summary>
        public decimal MarginRight
        {
            get { return marginRight; }
            set { marginRight = value; }
        }
        /// <summary>
        /// 输出格式
        /// </summary>
        public string OutputFormat
        {
            get { return outputFormat; }
            set { outputFormat = value; }
        }
        /// <summary>
        /// 纸张高度
        /// </summary>
        public decimal PageHeight
        {
            get { return pageHeight; }
            set { pageHeight = value; }
        }
        /// <summary>
        /// 纸张宽度
        /// </summary>
        public decimal PageWidth
        {
            get { return pageWidth; }
            set { pageWidth = value; }
        }
        /// <summary>
        /// 转换为XML
        /// </summary>
        public string DeviceInfoString
        {
            get
            {
                // decimal.ToString() uses the current culture, so the invariant culture is passed
                // to keep a dot as the decimal separator in the XML.
                string strXml = string.Empty;
                // Builds the XML by plain concatenation with no escaping, so OutputFormat must
                // already be valid element text. For example, a PageWidth of 8.5 gives
                // <PageWidth>8.5in</PageWidth>.
                strXml += "<DeviceInfo>" +
                     "  <OutputFormat>" + outputFormat + "</OutputFormat>";
                strXml += "  <PageWidth>" + pageWidth.ToString(System.Globalization.CultureInfo.InvariantCulture) + "in</PageWidth>" +
                     "  <PageHeight>" + pageHeight.ToString(System.Globalization.CultureInfo.InvariantCulture) + "in</PageHeight>";
                strXml += "  <MarginTop>" + marginTop.ToString(System.Globalization.CultureInfo.InvariantCulture) + "in</MarginTop>" +
                     "  <MarginLeft>" + marginLeft.ToString(System.Globalization.CultureInfo.InvariantCulture) + "in</MarginLeft>" +
                     "  <MarginRight>" + marginRight.ToString(System.Globalization.CultureInfo.InvariantCulture) + "in</MarginRight>" +
                     "  <MarginBottom>" + marginBottom.ToString(System.Globalization.CultureInfo.InvariantCulture) + "in</MarginBottom>";
                // Elements come out in this order: OutputFormat, PageWidth, PageHeight, MarginTop,
                // MarginLeft, MarginRight, MarginBottom.
                strXml += "</DeviceInfo>";
                return strXml;
            }
        }
    }
}
