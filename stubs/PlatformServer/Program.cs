// Stand-in platform server as a program:
//   PlatformServer.exe [--port N] [--tenant T] [--ticket TGT[=user]]... [--delegated] [--passport-host NAME]
// Serves until Enter is pressed or the process is stopped.
using System;
using System.Threading;

namespace PlatformServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var server = new Server();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": server.Port = int.Parse(args[++i]); break;
                    case "--tenant": server.Tenant = args[++i]; break;
                    case "--delegated": server.DelegatedAuthentication = true; break;
                    case "--passport-host": server.PassportHost = args[++i]; break;
                    case "--ticket":
                        string[] ticket = args[++i].Split(new[] { '=' }, 2);
                        server.AcceptedTickets[ticket[0]] = ticket.Length > 1 ? ticket[1] : "user";
                        break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            using (server.Start())
            {
                Console.WriteLine($"platform: compass {server.CompassUrl} tenant {server.Tenant}, passport {server.PassportUrl}, portal {server.EcpUrl}");
                if (Console.In.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
