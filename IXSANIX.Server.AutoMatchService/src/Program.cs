using System.ServiceProcess;

namespace IXSANIX.Server.AutoMatchService
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        internal static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new MatchService() 
			};
            // ServiceBase.Run blocks until the service stops and works only under the service
            // control manager.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
