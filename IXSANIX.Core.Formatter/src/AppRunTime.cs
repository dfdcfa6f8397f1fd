/*
 * Tracks a seven-day usage window stored in runtime.braletia under the current directory. The
 * constructor loads the saved RunTime record, or creates and saves one stamped with the current
 * time. CheckTimeOut then compares the clock against that record and rewrites the file on each
 * check.
 */
using System;
using System.IO;

namespace IXSANIX.Core.Formatter
{
    public class AppRunTime
    {
        private RunTime runtime;
        private Formatter formatter;
        public AppRunTime()
        {
          formatter = new Formatter();
          // This call must come after formatter is assigned, because DeserializeTime reads and
          // writes through it.
          DeserializeTime();
        }

        private void SerializeTime(RunTime gettime)
        {
            string path = Environment.CurrentDirectory + "\\runtime.braletia";
            using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate))
            {
                formatter.Serialize(fs, gettime);
                fs.Close();
            }
        }

        private void DeserializeTime()
        {
            string path = Environment.CurrentDirectory + "\\runtime.braletia";
            if (File.Exists(path))
            {
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    runtime=(RunTime)formatter.Deserialize(fs);
                    fs.Close();
                }
            }
            else
            {
                runtime = new RunTime();
                runtime.LimitTime = DateTime.Now;
                runtime.LoginTime = DateTime.Now;
                this.SerializeTime(runtime);
            }

        }

        public void SaveDate()
        {
            RunTime gettime = new RunTime();
            gettime.LoginTime = DateTime.Now;
            gettime.LimitTime = DateTime.Now;
            this.SerializeTime(gettime);
        }


        /// <summary>
        /// Returns true while the window is open, which needs two things: LimitTime is not ahead of
        /// the clock, and now is within seven days of LoginTime. With LoginTime at day 0, a call on
        /// day 3 stores day 3 as LimitTime and returns true. A call on day 8 stores day 7 and
        /// returns false. A LimitTime later than now returns false without writing the file, and a
        /// null record returns true.
        /// </summary>
        public bool CheckTimeOut()
        {
            bool turn = true;
            if (runtime != null)
            {
                if(DateTime.Compare(runtime.LimitTime,DateTime.Now)>0)
                    turn = false;
                else
                {
                    if (DateTime.Compare(DateTime.Now, runtime.LoginTime.AddDays(7)) <= 0)
                    {
                        runtime.LimitTime = DateTime.Now;
                        SerializeTime(runtime);
                    }
                    else
                    {
                        runtime.LimitTime = runtime.LoginTime.AddDays(7);
                        SerializeTime(runtime);
                        turn = false;
                    }
                }                    
                
            }
            return turn;
        }

    }
}
