// Stands in for SQL Server: command-line start of the TDS stand-in server.
using System;
using System.Threading;

namespace SqlServerStub
{
    public static class Program
    {
        /// <summary>SqlServerStub.exe [--port 1433] [--data folder] [--user sa] [--password senha]</summary>
        public static void Main(string[] args)
        {
            int porta = 1433;
            string pasta = "sqldata", usuario = "sa", senha = "";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": porta = int.Parse(args[i + 1]); break;
                    case "--data": pasta = args[i + 1]; break;
                    case "--user": usuario = args[i + 1]; break;
                    case "--password": senha = args[i + 1]; break;
                    default: Console.Error.WriteLine("Unknown option " + args[i]); return;
                }
            }
            var s = new Servidor(porta, pasta, usuario, senha);
            s.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + s.Porta + ", data in " + s.Dados.Pasta);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
