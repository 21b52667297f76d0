using System.ServiceProcess;

namespace eOrderingUpdater
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]
            {
             new ServiceInstall()
            };
            // Blocks until the services stop; works only when started by the service control
            // manager.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
