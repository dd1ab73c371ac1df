// Stand-in for SQL Server (not the real server): starts the TDS listener of
// this folder on 127.0.0.1 and keeps the data in one SQLite file.
// usage: dotnet run --project stubs/SqlServer [-- port [database file]]
using System;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
            string file = args.Length > 1 ? args[1] : "SRMP.db";
            TdsServer server = new TdsServer(file, port);
            server.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + server.Port + ", data in " + file + " (Ctrl+C stops it)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
