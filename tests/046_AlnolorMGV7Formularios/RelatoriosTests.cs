using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Relatorios;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>The report screens (frRelatorio*) over the ReportViewer stand-in, on a store database of the SQL Server stand-in.</summary>
    [Collection("047")]
    public class RelatoriosTests : IClassFixture<SchemaTests.Bancos>
    {
        public RelatoriosTests(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                new SqlCommand("IF NOT EXISTS (SELECT 1 FROM tbConfiguracao) INSERT INTO tbConfiguracao (CFG_CODIGO) VALUES (1);"
                    + "IF NOT EXISTS (SELECT 1 FROM tbTara WHERE TAR_CODIGO = 81) INSERT INTO tbTara (TAR_CODIGO, TAR_TARA, TAR_DESCRICAO, TAR_TIPO) VALUES (81, 0.02, 'Caixa', 0)", conexao).ExecuteNonQuery();
            }
        }

        private static DataGridView Grade(Control controle)
        {
            return controle is DataGridView grade ? grade : controle.Controls.Cast<Control>().Select(Grade).FirstOrDefault(g => g != null);
        }

        [Fact]
        public void RelatorioTara_ListaAsTarasDaLoja()
        {
            var filtro = new FiltroRelatorioTO();
            DataTable resultado = new TaraNegocio(1).RealizaConsulta(filtro);

            using (var form = new frRelatorioTara(TipoRelatorioEnum.Comercial, filtro, resultado) { ConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(1) })
            {
                // the test host's base directory may lack its final separator: the shipped definition goes where the screen looks
                string definicao = form.RelatorioTabular().Replace('\\', Path.DirectorySeparatorChar);
                if (!File.Exists(definicao))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(definicao));
                    File.Copy(Path.Combine(Path.GetDirectoryName(typeof(frRelatorioTara).Assembly.Location), "Relatorios", "frRelatorioTaraTabular.rdlc"), definicao);
                }
                form.Show();
                DataTable mostrada = (DataTable)Grade(form).DataSource;
                Assert.Contains(mostrada.Rows.Cast<DataRow>(), linha => linha.ItemArray.Contains("Caixa"));
                Assert.Equal("RelatorioTaras", form.Report.DisplayName);
            }
        }

        // The printed-labels report names the view the filter asked for: daily for Diario, monthly otherwise.
        [Fact]
        public void RelatorioEtiquetasImpressas_NomeiaAVisualizacaoDiaria()
        {
            var filtro = new FiltroRelatorioTO { TodasBalancas = true, TodosDias = true, Visualizacao = VisualizacaoEnum.Diario };
            using (var form = new frRelatorioEtiquetasImpressas(TipoRelatorioEnum.Tabular, filtro, new DataTable()) { ConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(1) })
            {
                form.ConfiguracaoAplicacao.CarregaConfiguracaoAtual();
                Assert.Equal("Diário", form.RecuperaParametros(filtro)["Visualizacao"]);
                filtro.Visualizacao = VisualizacaoEnum.Mensal;
                Assert.Equal("Mensal", form.RecuperaParametros(filtro)["Visualizacao"]);
            }
        }
    }
}
