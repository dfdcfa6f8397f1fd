using System;

namespace XDOPLib
{
    /// <summary>
    /// Assembly to be able to convert the DateTime parameter of the timeStartEvent in 
    /// the logParameterRequest in the CoreLib into a DateTime whenC# is used
    /// </summary>
    public struct DateTimeAndTimeZone
    {
        /// <summary>
        /// The date and time on the remote machine
        /// </summary>
        public DateTime DateTime;

        /// <summary>
        /// The timezone offset of the remote machine in respect to utc
        /// </summary>
        public TimeSpan Offset;

        /// <summary>
        /// Create an instance when a datetime and an offset should be given
        /// </summary>
        /// <param name="d">The DateTime on the remote machine</param>
        /// <param name="offset">The timezone offset of the remote machine in respect to utc</param>
        public DateTimeAndTimeZone(DateTime d, TimeSpan offset)
        {
            DateTime = d;
            Offset = offset;
        }
    }
}
