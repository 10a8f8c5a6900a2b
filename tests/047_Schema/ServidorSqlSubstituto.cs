using System;
using System.IO;

namespace Tests
{
    /// <summary>Starts the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1 for one test class, data in a temp folder.</summary>
    public class ServidorSqlSubstituto : IDisposable
    {
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "sql047_" + Guid.NewGuid().ToString("N"));
        private readonly SqlServerStub.Servidor servidor;

        public ServidorSqlSubstituto()
        {
            servidor = new SqlServerStub.Servidor(0, pasta, "sa", "Teste047");
            servidor.Start();
        }

        public string StringConexao(string banco)
        {
            return "Data Source=127.0.0.1," + servidor.Porta + ";Initial Catalog=" + banco + ";User ID=sa;Password=Teste047;Pooling=false;Connect Timeout=2";
        }

        public void Dispose()
        {
            servidor.Stop();
            try { Directory.Delete(pasta, true); } catch (IOException) { }
        }
    }
}
