using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;

namespace Tests
{
    /// <summary>
    /// The SQL Server stand-in started in-process, with MIT databases created by the part's own
    /// scripts (051 Scripts/MIT7.SQL for a store, MIT7_CENTRAL.SQL for the global database).
    /// </summary>
    public sealed class BancosMIT : IDisposable
    {
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "sql051_" + Guid.NewGuid().ToString("N"));
        private readonly SqlServerStub.Servidor servidor;

        public BancosMIT()
        {
            servidor = new SqlServerStub.Servidor(0, pasta, "sa", "Teste051");
            servidor.Start();
        }

        public string Conexao(string banco)
        {
            return "Data Source=127.0.0.1," + servidor.Porta + ";Initial Catalog=" + banco + ";User ID=sa;Password=Teste051;Pooling=false";
        }

        /// <summary>Runs the script batch by batch (each ends with a line FIM) for the database.</summary>
        public string CriaBanco(string script, string banco)
        {
            using (SqlConnection cnx = new SqlConnection(Conexao("master")))
            {
                cnx.Open();
                StringBuilder lote = new StringBuilder();
                foreach (string linha in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", script), Encoding.UTF8))
                {
                    if (linha.Trim() != "FIM")
                    {
                        lote.AppendLine(linha.Replace("##NOMEBANCO##", banco));
                        continue;
                    }
                    using (SqlCommand cmd = new SqlCommand(lote.ToString(), cnx))
                        cmd.ExecuteNonQuery();
                    lote.Clear();
                }
            }
            return Conexao(banco);
        }

        public static object Escalar(string conexao, string sql, params SqlParameter[] parametros)
        {
            using (SqlConnection cnx = new SqlConnection(conexao))
            using (SqlCommand cmd = new SqlCommand(sql, cnx))
            {
                cmd.Parameters.AddRange(parametros);
                cnx.Open();
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            servidor.Stop();
            try { Directory.Delete(pasta, true); } catch (IOException) { }
        }
    }
}
