using System;
using System.Configuration.Install;
using System.ServiceProcess;

namespace Soldevio.DbServer15
{
    static class Program
    {
        static Program()
        {
            // The resolver hook must be in place before Main references types from kernel-folder
            // assemblies.
            Resolver.InitResolver();
        }

        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        private static void Main(string[] args)
        {
            // Run with no arguments under the service control manager; any argument runs as a
            // console host until Enter is pressed.
            if (args == null || args.Length == 0)
            {
                ServiceBase[] servicesToRun = new ServiceBase[] 
			    { 
				    new DbsService() 
			    };
                ServiceBase.Run(servicesToRun);
            }
            else
            {
                DbServerImpl server = new DbServerImpl();
                server.Start();
                Console.ReadLine();
                server.Stop();
            }
        }
    }
}
