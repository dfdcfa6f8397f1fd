/*
 * Serializable pair of timestamps: LoginTime marks the start of the seven-day window, and
 * LimitTime holds the latest time recorded by AppRunTime.
 */
using System;

namespace IXSANIX.Core.Formatter
{
    [Serializable]
    public class RunTime
    {
        private DateTime logintime;
        private DateTime limittime;

        public RunTime(){}

        public DateTime LoginTime
        {
            set { logintime = value; }
            get { return logintime; }
        }

        public DateTime LimitTime
        {
            set { limittime = value; }
            get { return limittime; }
        }
    }
}
