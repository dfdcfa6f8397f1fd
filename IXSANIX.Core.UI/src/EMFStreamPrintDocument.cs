/*
 * Prints a LocalReport by rendering it into one in-memory stream per page and drawing those pages
 * one by one as a PrintDocument. On the first PrintPage call, OnPrintPage calls Export. Export
 * reads page settings through ReadSetting, builds the device info XML, and lets the report write
 * its pages into MemoryStreams handed out by CreateStream. Later calls draw the stream at
 * currentPageIndex. After the last page the streams are dropped and the document disposes itself,
 * so an instance serves one print job.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using IXSANIX.Core.UI.Setting;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 离线打印
    /// </summary>
    public class EMFStreamPrintDocument : PrintDocument
    {
        //页面索引
        private int currentPageIndex;
        //EMF流集合
        private IList<Stream> listEMFStreams;
        private LocalReport localReport;
        //当前打印页图片
        private Metafile pageImage;
        /// <summary>
        /// Only keeps the report here; rendering waits until printing starts.
        /// </summary>
        public EMFStreamPrintDocument(LocalReport localReport)
        {
            this.localReport = localReport;
        }
        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <returns></returns>
        private EMFDeviceInfo ReadSetting()
        {
            EMFDeviceInfo deviceInfo = new EMFDeviceInfo();
            // Each non-empty setting is treated as hundredths of an inch, so a PageWidth of "850"
            // becomes 8.5 and is written as 8.5in.
            PrintRegistReceipt printDoc = new PrintRegistReceipt();
            // An empty setting keeps the default of 0; a non-numeric one makes Convert.ToDecimal
            // throw, which Export passes on to the caller.
            if (string.Empty != printDoc.PageHeight)
            {
                deviceInfo.PageHeight = Convert.ToDecimal(printDoc.PageHeight) / 100;
            }
            if (string.Empty != printDoc.PageWidth)
            {
                deviceInfo.PageWidth = Convert.ToDecimal(printDoc.PageWidth) / 100;
            }
            if (string.Empty != printDoc.MarginTop)
            {
                deviceInfo.MarginTop = Convert.ToDecimal(printDoc.MarginTop) / 100;
            }
            if (string.Empty != printDoc.MarginBottom)
            {
                deviceInfo.MarginBottom = Convert.ToDecimal(printDoc.MarginBottom) / 100;
            }
            if (string.Empty != printDoc.MarginLeft)
            {
                deviceInfo.MarginLeft = Convert.ToDecimal(printDoc.MarginLeft) / 100;
            }
            if (string.Empty != printDoc.MarginRight)
            {
                deviceInfo.MarginRight = Convert.ToDecimal(printDoc.MarginRight) / 100;
            }            
            return deviceInfo;
        }      
        /// <summary>
        /// 创建流对象
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="FileNameExtension"></param>
        /// <param name="Encoding"></param>
        /// <param name="MimeType"></param>
        /// <param name="WillSeek"></param>
        /// <returns></returns>
        private Stream CreateStream(string Name, string FileNameExtension, Encoding Encoding, string MimeType, bool WillSeek)
        {
            // LocalReport.Render calls this for each stream it needs. listEMFStreams must already
            // exist, which Export ensures by creating the list just before rendering.
            Stream stream = new MemoryStream();
            listEMFStreams.Add(stream);
            return stream;
        }
        /// <summary>
        /// 导出流文件
        /// </summary>
        /// <param name="Report"></param>
        private void Export(LocalReport Report)
        {
            // Any failure in reading settings or rendering drops the stream list and is passed on
            // to the print job.
            try
            {
                // Settings are read again on each export, so changed values apply to the next
                // print job.
                string deviceInfo = this.ReadSetting().DeviceInfoString;
                listEMFStreams = new List<Stream>();
                Warning[] warnings;
                Report.Render ("Image", deviceInfo,
                    CreateStream, out warnings);
                // Writing leaves each stream positioned after its data; rewinding lets Metafile
                // read each page from the start.
                foreach (Stream stream in listEMFStreams)
                    stream.Position = 0;
            }
            catch (Exception)
            {             
                listEMFStreams = null;
                throw;
            }
        }      
        //打印事件  
        protected override void OnPrintPage(PrintPageEventArgs ev)
        {
            base.OnPrintPage(ev);
            // A null or empty list means no pages are pending, so this is the first page of a job
            // and the report is rendered now.
            if (listEMFStreams == null || listEMFStreams.Count == 0)
            {
                Export(localReport);
                currentPageIndex = 0;

                // If nothing was rendered, it returns without setting HasMorePages, so the job
                // ends after this page with nothing drawn.
                if ((listEMFStreams == null) || (listEMFStreams.Count == 0))
                {
                    return;
                }
            }


            // Loads the current page from its rewound stream. The next line draws it at device
            // scale and clips anything beyond the page bounds instead of scaling it.
            pageImage = new Metafile(listEMFStreams[currentPageIndex]);

            //画图
            ev.Graphics.DrawImageUnscaledAndClipped((Image)pageImage, ev.PageBounds);
            currentPageIndex++;
            // With 3 pages, the index becomes 1, 2 and 3 on successive calls, so HasMorePages is
            // true after the first two pages and false after the third.
            ev.HasMorePages = (currentPageIndex < listEMFStreams.Count);
            // After the last page the list is cleared and set to null, so another print would
            // render again; then the page image and this document are disposed.
            if (currentPageIndex == listEMFStreams.Count)
            {
                currentPageIndex = 0;
                listEMFStreams.Clear();

                listEMFStreams = null;
                pageImage.Dispose();
                this.Dispose();
            }
        }
    }
}
