using System;
using System.Configuration.Install;
using System.Runtime.CompilerServices;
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
            Run(args);
        }

        // Mono loads the types a method uses when it compiles it, before the static constructor
        // runs: the work is in a method of its own, compiled once the resolver is hooked.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Run(string[] args)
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
