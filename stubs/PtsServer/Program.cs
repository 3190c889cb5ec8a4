// Stand-in for the translation server: `mono PtsServer.exe <port> [--auth]` serves on 127.0.0.1
// until Enter (or end of input).
using System;

namespace PtsServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: PtsServer.exe <port> [--auth]");
                return 2;
            }
            bool auth = Array.IndexOf(args, "--auth") >= 0;
            using (var host = new PtsServerHost(port, auth))
            {
                Console.WriteLine("PtsServer listening on {0} (SOAP {1}, mode 3 {2}, RSS {3}, auth {4})",
                    host.BaseAddress, host.SoapAddress, host.U3Address, host.RssAddress, auth ? "enabled" : "disabled");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
