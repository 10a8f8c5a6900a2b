/*
 * Starts ServicePCLINK7 directly in the console when the first argument is exactly DEBUG, and
 * otherwise hands it to the Windows service control manager.
 */
using System;
using System.ServiceProcess;

namespace SRV_PCLINK7
{
    static class Program
    {

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // The comparison is case-sensitive, so any other first argument runs in service mode.
            if (args.Length > 0 && args[0] == "DEBUG")
            {
                Console.WriteLine("Modo Debbug");
                ServicePCLINK7 srv = new ServicePCLINK7();
                srv.Inicia();
            }
            else
            {
                ServiceBase[] ServicesToRun;
                ServicesToRun = new ServiceBase[] { new ServicePCLINK7() };
                // This call blocks until the service stops.
                ServiceBase.Run(ServicesToRun);
            }
        }
    }
}
