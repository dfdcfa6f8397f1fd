using System.Collections.Generic;
using System.IO.Ports;

namespace GeneralSources.Com
{
    public static class ComportSearcher
    {
        /// <summary>
        /// The names of the serial ports of this machine.
        /// </summary>
        public static List<string> searchComPorts()
        {
            return new List<string>(SerialPort.GetPortNames());
        }
    }
}
