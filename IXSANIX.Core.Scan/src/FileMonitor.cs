using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.Scan
{
    /// <summary>
    /// Finds the recordings that have arrived in the transfer folder and hands them to AutoMatch.
    /// A recording is complete when its .end file stands in the folder: the .end file lists the
    /// recording's files, one a line, each rooted or relative to the transfer folder. Each
    /// recording becomes an ExamInformation loaded from its XML file.
    /// </summary>
    public class FileMonitor
    {
        /// <summary>Set while recordings handed on are being uploaded; AutoMatch clears it.</summary>
        public static bool isHaveDataInUploading = false;

        /// <summary>How long a listed file may stay in use by its writer before the read gives up.</summary>
        private const int ReadTimeOut = 10000;

        /// <summary>The .end files already handed on by this monitor.</summary>
        private readonly List<string> listEndFiles = new List<string>();

        /// <summary>Every recording in the transfer folder, also those handed on before.</summary>
        public List<ExamInformation> ReadForFirstTime()
        {
            listEndFiles.Clear();
            return ProcessFile();
        }

        /// <summary>
        /// The recordings that have arrived since the last call. A listed file that stays in use
        /// throws "Read file time out" (the recording is read again next time); a recording
        /// without a readable XML file goes to the Error folder and throws "File format error".
        /// </summary>
        public List<ExamInformation> ProcessFile()
        {
            List<ExamInformation> list = new List<ExamInformation>();
            List<string> endFiles = new List<string>();
            string folder = IXSANIXDataCenter.Default.SystemSetting.TranferFolder;
            if (!Directory.Exists(folder))
            {
                return list;
            }
            foreach (FileInfo endFile in new DirectoryInfo(folder).GetFiles("*.end"))
            {
                if (listEndFiles.Contains(endFile.FullName))
                {
                    continue;
                }
                list.Add(ReadRecording(folder, endFile.FullName));
                endFiles.Add(endFile.FullName);
            }
            listEndFiles.AddRange(endFiles);
            if (list.Count > 0)
            {
                isHaveDataInUploading = true;
            }
            return list;
        }

        private ExamInformation ReadRecording(string folder, string endFileName)
        {
            List<string> listFileNames = new List<string>();
            foreach (string line in File.ReadAllLines(endFileName, Encoding.Default))
            {
                string item = line.Trim();
                if (item.Length > 0)
                {
                    listFileNames.Add(Path.IsPathRooted(item) ? item : folder + "\\" + item);
                }
            }
            foreach (string file in listFileNames)
            {
                WaitUntilWritten(file);
            }

            ExamInformation examInfo = new ExamInformation();
            examInfo.ListFileNames = listFileNames;
            examInfo.EndFileName = endFileName;
            examInfo.DATFileName = listFileNames.Find(ExamInformation.IsDat);
            try
            {
                // A listed file that is missing is left to AutoMatch, which looks for it in the
                // Error folder.
                if (examInfo.XmlFileName == null)
                {
                    throw new XmlException("No XML file listed in " + endFileName);
                }
                if (File.Exists(examInfo.XmlFileName))
                {
                    examInfo.LoadXMLFile(examInfo.XmlFileName);
                }
            }
            catch (XmlException ex)
            {
                MoveToErrorFolder(folder, listFileNames, endFileName);
                throw new Exception("File format error", ex);
            }
            return examInfo;
        }

        /// <summary>Waits while the writer still holds the file; a missing file is left to AutoMatch.</summary>
        private static void WaitUntilWritten(string file)
        {
            DateTime deadline = DateTime.Now.AddMilliseconds(ReadTimeOut);
            while (File.Exists(file))
            {
                try
                {
                    using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        return;
                    }
                }
                catch (IOException)
                {
                    if (DateTime.Now > deadline)
                    {
                        throw new Exception("Read file time out");
                    }
                    Thread.Sleep(500);
                }
            }
        }

        private static void MoveToErrorFolder(string folder, List<string> listFileNames, string endFileName)
        {
            string errorFolder = folder + "\\Error\\";
            Directory.CreateDirectory(errorFolder);
            foreach (string file in listFileNames)
            {
                if (File.Exists(file))
                {
                    File.Move(file, errorFolder + Path.GetFileName(file));
                }
            }
            File.Move(endFileName, errorFolder + Path.GetFileName(endFileName));
        }
    }
}
