// Stand-in for the ordering web service that the client calls; this is the command line entry:
// OrderService.exe PORT DATAFILE [UPDATEDIR] starts the service and keeps it running.
using System;
using System.Threading;

namespace OrderServiceStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: OrderService.exe PORT DATAFILE [UPDATEDIR]");
                return 2;
            }

            int port = int.Parse(args[0]);
            string updateDir = args.Length > 2 ? args[2] : null;
            var service = new OrderService(args[1], updateDir);
            service.Start(port);
            Console.WriteLine("OrderService listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
