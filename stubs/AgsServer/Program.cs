// Starts the stand-in ArcGIS Server (see README) on 127.0.0.1:
//   AgsServer.exe <port> [<user> <password> [<domain>]]
// With a user, the map and geometry services need a token from /arcgis/tokens/generatetoken or that user's Basic
// credentials.
using System;
using System.IO;
using System.Threading;

namespace AgsServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: AgsServer.exe <port> [<user> <password> [<domain>]]");
                return 2;
            }

            var data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            var server = new Server(int.Parse(args[0]), data, Console.Out, args.Length > 2 ? args[1] : null, args.Length > 2 ? args[2] : null, args.Length > 3 ? args[3] : null);
            server.Start();
            Console.WriteLine("Serving {0} on http://127.0.0.1:{1}/arcgis/services", data, args[0]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
