using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Xunit;

namespace Tests
{
    /// <summary>The store's label list (frEtiquetasLoja) on the store database made on the SQL Server stand-in.</summary>
    [Collection("047")]
    public class EtiquetasLojaTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public EtiquetasLojaTests(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            InformacoesMGV.CodigoLojaLogada = 1;
            this.bancos = bancos;
        }

        private List<int> Consulta(SqlConnection conexao, string sql)
        {
            var codigos = new List<int>();
            using (var leitor = new SqlCommand(sql, conexao).ExecuteReader())
                while (leitor.Read()) codigos.Add(leitor.GetInt32(0));
            return codigos;
        }

        /// <summary>
        /// The printer's list shows the store's labels checked; unchecking them all and pressing OK
        /// unlinks only the one no printer uses.
        /// </summary>
        [Fact]
        public void EtiquetasDoImpressor_DesmarcadasSoDesassociaAQueNenhumImpressorUsa()
        {
            List<int> etiquetas;
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                // label 1 is the one the creation script ships
                new SqlCommand("INSERT INTO tbEtiqueta (ETQ_NUMERO, ETQ_DESCRICAO) VALUES (2, 'ETQ 60X30')", conexao).ExecuteNonQuery();
                etiquetas = Consulta(conexao, "SELECT ETQ_CODIGO FROM tbEtiqueta ORDER BY ETQ_NUMERO");
                var comando = new SqlCommand("INSERT INTO tbEtiquetaLoja (ETL_CODIGO, ETQ_CODIGO) VALUES (1, @A); INSERT INTO tbEtiquetaLoja (ETL_CODIGO, ETQ_CODIGO) VALUES (2, @B); INSERT INTO tbImpressor (IMP_CODIGO, IMP_DESCRICAO, ETQ_CODIGO, IMP_USA_MODO_COMANDA) VALUES (1, 'Impressor', @A, 0)", conexao);
                comando.Parameters.AddWithValue("@A", etiquetas[0]);
                comando.Parameters.AddWithValue("@B", etiquetas[1]);
                comando.ExecuteNonQuery();
            }

            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => { foreach (Form aberto in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) aberto.Close(); };
            timer.Start();
            using (timer)
            using (var form = new frEtiquetasLoja("1", true))
            {
                form.Show();
                Application.DoEvents();
                var lista = (CheckedListBox)typeof(frEtiquetasLoja).GetField("ckListaEtiquetas", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.Equal(new[] { true, true }, Enumerable.Range(0, lista.Items.Count).Select(lista.GetItemChecked));

                lista.SetItemChecked(0, false);
                lista.SetItemChecked(1, false);
                typeof(frEtiquetasLoja).GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
            }

            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                Assert.Equal(new[] { etiquetas[0] }, Consulta(conexao, "SELECT ETQ_CODIGO FROM tbEtiquetaLoja"));
            }
        }
            /// <summary>The last-sync date opens the history that the control service appends to the system configuration.</summary>
        [Fact]
        public void HistoricoSincronia_MostraOHistoricoGravado()
        {
            using (var conexao = new SqlConnection(bancos.Central))
            {
                conexao.Open();
                var comando = new SqlCommand("DELETE FROM tbConfiguracaoSistema; INSERT INTO tbConfiguracaoSistema (CSI_DATA_ARQ_LOJA, CSI_MODO_ATUALIZA_PRECO, CSI_MODO_ATUALIZACAO_ESTADO_OPERACAO, CSI_PADRAO_INF_NUTRI, " +
                    "CSI_QTDE_ETIQUETAS_ATUALIZADAS, CSI_QTDE_ETIQUETAS_PARA_ATUALIZAR, CSI_HISTORICO_SINCRONIA_ETIQUETAS) VALUES (@D, 0, 0, 0, 0, 0, @H)", conexao);
                comando.Parameters.AddWithValue("@D", System.DateTime.Now);
                comando.Parameters.AddWithValue("@H", "Atualização 01/02/2026 Loja Solicitante: 0001\nLoja: 0001\n");
                comando.ExecuteNonQuery();
            }

            // the program's configured database (the service writes the history there)
            CheckBanco.STRING_CONEXAO_TESTE = bancos.Central;
            CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = true;
            try
            {
                using (var form = new frConsultaHistoricoSincronia())
                {
                    var texto = form.Controls.OfType<TextBox>().Single();
                    Assert.Equal("Atualização 01/02/2026 Loja Solicitante: 0001\r\nLoja: 0001\r\n", texto.Text);
                }
            }
            finally
            {
                CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = false;
            }
        }
    }
}
