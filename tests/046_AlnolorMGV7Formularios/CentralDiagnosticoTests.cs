using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.CentralDiagnostico;
using Alnolor.MGV7.Negocio.Persistencia;
using cloud.zalvivik.MGV.Shared.Enum;
using Xunit;

namespace Tests
{
    /// <summary>The central diagnostic screens: requests and their tests in the central database of the SQL Server stand-in.</summary>
    [Collection("047")]
    public class CentralDiagnosticoTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public CentralDiagnosticoTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
        }

        private static T Campo<T>(object form, string nome) where T : class
        {
            return form.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form) as T;
        }

        private int NovoPedido()
        {
            using (var negocio = new PedidoDiagnosticoNegocio(-1))
            {
                Assert.True(negocio.InserePedidoDiagnosticoETestes(new List<EnumCategoriaDiagnostico> { EnumCategoriaDiagnostico.TesteComunicacao },
                    new List<LojaTO> { new LojaTO { Codigo = "1" } }));
                return negocio.SelecionaTOs().Cast<PedidoDiagnosticoTO>().Max(p => p.CodigoInt);
            }
        }

        // A new request holds one pending test per communication test for the chosen store, and the listing shows it.
        [Fact]
        public void NovoDiagnostico_ApareceNaListagemComSeusTestes()
        {
            int codigo = NovoPedido();

            List<TesteDiagnosticoTO> testes = new TesteDiagnosticoNegocio(-1).RecuperaTestesPorPedido(codigo);
            Assert.Contains(testes, t => t.TipoTeste == EnumTesteDiagnostico.ConexaoBalanca && t.CodigoLoja == 1 && t.Status == EnumStatusDiagnostico.Pendente);

            using (var form = new frListagemPedidosDiagnostico())
            {
                var grade = Campo<DataGridView>(form, "grdPedidosDiagnostico");
                Assert.Contains(grade.Rows.Cast<DataGridViewRow>(), l => System.Convert.ToInt32(l.Cells[0].Value) == codigo);
            }
        }

        // The details give each category the icon of its worst result: one critical test among normal ones marks it critical.
        [Fact]
        public void DetalhesDiagnostico_CategoriaTomaOPiorResultado()
        {
            int codigo = NovoPedido();
            using (var conexao = new SqlConnection(bancos.Central))
            {
                conexao.Open();
                var comando = new SqlCommand("UPDATE tbTesteDiagnostico SET TDG_STATUS = @STATUS, TDG_RESULTADO = CASE WHEN TDG_TIPO = @CRITICO THEN @R2 ELSE @R0 END WHERE PDG_CODIGO = @PDG", conexao);
                comando.Parameters.AddWithValue("@STATUS", (int)EnumStatusDiagnostico.Concluido);
                comando.Parameters.AddWithValue("@CRITICO", (int)EnumTesteDiagnostico.VerificacaoComunicacao);
                comando.Parameters.AddWithValue("@R2", "{\"Resultado\":2}");
                comando.Parameters.AddWithValue("@R0", "{\"Resultado\":0}");
                comando.Parameters.AddWithValue("@PDG", codigo);
                comando.ExecuteNonQuery();
            }

            using (var form = new frDetalhesDiagnostico(codigo))
            {
                TabControl abas = Campo<TabControl>(form, "tbCategorias");
                Assert.Single(abas.TabPages);
                Assert.Equal(3, abas.TabPages[0].ImageIndex);
            }
        }
    }
}
