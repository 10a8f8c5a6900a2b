using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.TiposDeBalanca;
using Xunit;

namespace Tests
{
    [Collection("047")]
    public class TiposDeBalancaTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public TiposDeBalancaTests(SchemaTests.Bancos bancos) { this.bancos = bancos; }

        // The RAM button of the scale-model register: the store's RAMs are listed with the model's
        // ones checked, and the list handed back holds what is checked when OK is pressed.
        [Fact]
        public void RAMsDoModelo_ListaAsDaLojaComAsDoModeloMarcadas()
        {
            var codigos = new List<int>();
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                new SqlCommand("INSERT INTO tbRAM (RAM_DESCRICAO, RAM_VALOR) VALUES ('RAM 16MB', 16); INSERT INTO tbRAM (RAM_DESCRICAO, RAM_VALOR) VALUES ('RAM 32MB', 32)", conexao).ExecuteNonQuery();
                using (var leitor = new SqlCommand("SELECT RAM_CODIGO FROM tbRAM ORDER BY RAM_CODIGO", conexao).ExecuteReader())
                    while (leitor.Read()) codigos.Add(leitor.GetInt32(0));
            }
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(32, bancos.Loja);
            LojaTO lojaAnterior = InformacoesMGV.LojaLogada;
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "32", StringConexaoSenhaDesmascarada = bancos.Loja };
            try
            {
                using (var form = new frRAMsTipoBalanca("Prix 5", new List<RamTipoBalancaTO> { new RamTipoBalancaTO { CodRam = codigos[0] } }))
                {
                    form.Show();
                    var lista = (CheckedListBox)typeof(frAssociacaoTipoBalanca).GetField("ckLista", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    Assert.Equal(new[] { true, false }, Enumerable.Range(0, lista.Items.Count).Select(lista.GetItemChecked));

                    lista.SetItemChecked(1, true);
                    Assert.Equal(codigos, form.GetListaRAMsTipoBalanca().Select(r => r.CodRam));
                }
            }
            finally
            {
                InformacoesMGV.LojaLogada = lojaAnterior;
            }
        }
    }
}
