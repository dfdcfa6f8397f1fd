/*
 * Event data carrying a single AutoMatch.MATCH_CODE value that the raiser sets and handlers read.
 */
using System;

namespace IXSANIX.Core.Scan
{
    public class ReceivingDataEventHandlerEventArgs : EventArgs
    {
        AutoMatch.MATCH_CODE matchCode;
        public AutoMatch.MATCH_CODE MatchCode
        {
            get { return matchCode; }
            set { matchCode = value; }
        }
    }
}
