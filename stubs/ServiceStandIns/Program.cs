// Stand-ins for the network services the parts call and that can't be had here, each on 127.0.0.1:
//   ServiceStandIns.exe sqlserver <port> <disks folder> <log file>
//   ServiceStandIns.exe shop <port> <productCode>:<stock>:<price> ...
//   ServiceStandIns.exe upload <port> <folder>
//   ServiceStandIns.exe lanpos <port>
// Each runs until it is stopped.
using System;
using System.Linq;

namespace ServiceStandIns
{
    static class Program
    {
        static int Main(string[] args)
        {
            switch (args.Length > 1 ? args[0] : "")
            {
                case "sqlserver": new SqlServer(int.Parse(args[1]), args[2], args[3]).Run(); return 0;
                case "shop": new Shop(int.Parse(args[1]), args.Skip(2)).Run(); return 0;
                case "upload": new Upload(int.Parse(args[1]), args[2]).Run(); return 0;
                case "lanpos": new LanPos(int.Parse(args[1])).Run(); return 0;
                default:
                    Console.Error.WriteLine("usage: ServiceStandIns.exe sqlserver|shop|upload|lanpos <port> ...");
                    return 2;
            }
        }
    }
}
