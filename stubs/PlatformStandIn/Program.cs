// Starts the stand-in for the platform server: dotnet run --project stubs/PlatformStandIn -- 8085
using System;
using System.Threading;

namespace PlatformStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
            new StandInServer(port).Start();
            Console.WriteLine("Platform stand-in listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
