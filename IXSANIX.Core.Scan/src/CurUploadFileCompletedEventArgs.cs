/*
 * Event data holding two integers, CurrentNumber and TotalNumber, that the raiser sets freely;
 * both default to zero, and nothing here checks their range or their order.
 */
using System;

namespace IXSANIX.Core.Scan
{
    public class CurUploadFileCompletedEventArgs : EventArgs
    {
        int currentNumber;
        int totalNumber;

        public int CurrentNumber
        {
            get
            {
                return currentNumber;
            }
            set
            {
                currentNumber = value;
            }
        }

        public int TotalNumber
        {
            get
            {
                return totalNumber;
            }
            set
            {
                totalNumber = value;
            }
        }

    }
}
