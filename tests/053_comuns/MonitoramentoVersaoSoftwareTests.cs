using System;
using System.Data.SqlClient;
using Xunit;

namespace Tests
{
    /// <summary>The LMP's watch of software downloads (tbMonitoramentoDownload of 047's schema, on the SQL stand-in).</summary>
    public class MonitoramentoVersaoSoftwareTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public MonitoramentoVersaoSoftwareTests(SchemaTests.Bancos bancos) { this.bancos = bancos; }

        private void Monitora(int status, DateTime ultimaVerificacao, int loja)
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            using (var comando = new SqlCommand("INSERT INTO tbMonitoramentoDownload (MVS_PRODUTO_ID, MVS_DATA_ULTIMA_VERIFICACAO, MVS_TIPO_MONITORAMENTO, MVS_STATUS_MONITORAMENTO, MVS_ASSINATURA, MVS_LOJA, MVS_ENDERECO_BALANCA_LOJA) VALUES (1, @data, 2, @status, 9, @loja, 3)", conexao))
            {
                comando.Parameters.AddWithValue("@data", ultimaVerificacao);
                comando.Parameters.AddWithValue("@status", status);
                comando.Parameters.AddWithValue("@loja", loja);
                conexao.Open();
                comando.ExecuteNonQuery();
            }
        }

        private int Quantos(string filtro)
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                return Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM tbMonitoramentoDownload WHERE " + filtro, conexao).ExecuteScalar());
            }
        }

        [Fact]
        public void LimpezaApagaSoOsEmAndamentoVerificadosAntesDoCorte()
        {
            DateTime hoje = DateTime.Today;
            Monitora(2, hoje.AddDays(-10), 1);
            Monitora(1, hoje.AddDays(-10), 2);
            Monitora(2, hoje, 3);

            using (var servico = new talnevan.lmp.comuns.Services.LMPService(bancos.Loja))
                servico.DeletarRegistrosAntigosRequisicoesAtt(hoje, 7);

            Assert.Equal(0, Quantos("MVS_LOJA = 1"));
            Assert.Equal(1, Quantos("MVS_LOJA = 2"));
            Assert.Equal(1, Quantos("MVS_LOJA = 3"));
        }
    }
}
