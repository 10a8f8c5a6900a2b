using System.Data.SqlClient;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Tara;
using Xunit;

namespace Tests
{
    /// <summary>The tare register (frCadTara) on a store database of the SQL Server stand-in.</summary>
    [Collection("047")]
    public class TaraTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public TaraTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
        }

        private static T Campo<T>(object form, string nome) where T : class
        {
            return form.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form) as T;
        }

        private object Le(string sql)
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                return new SqlCommand(sql, conexao).ExecuteScalar();
            }
        }

        private static void Preenche(frCadTara form, string codigo, string tara, string descricao, TipoDeTaraEnum tipo, string maxima)
        {
            form.navGeral.FazNovo();
            Campo<System.Windows.Forms.Control>(form, "txtCodigo").Text = codigo;
            Campo<System.Windows.Forms.ComboBox>(form, "cbTipoDeTara").SelectedValue = tipo;
            Campo<System.Windows.Forms.Control>(form, "txtTara").Text = tara;
            Campo<System.Windows.Forms.Control>(form, "txtTaraMaxima").Text = maxima;
            Campo<System.Windows.Forms.Control>(form, "txtDescricao").Text = descricao;
        }

        [Fact]
        public void CadastroTara_SalvaATara()
        {
            using (var form = new frCadTara())
            {
                form.Show();
                Preenche(form, "71", "0,015", "Bandeja", TipoDeTaraEnum.TaraFixa, "0");
                form.navGeral.FazSalvar();
            }

            Assert.Equal("Bandeja", Le("SELECT TAR_DESCRICAO FROM tbTara WHERE TAR_CODIGO = 71"));
            Assert.Equal(0.015m, System.Convert.ToDecimal(Le("SELECT TAR_TARA FROM tbTara WHERE TAR_CODIGO = 71")));
        }

        // A variable tare whose maximum is not above the tare is refused, and nothing is written.
        [Fact]
        public void CadastroTara_RecusaTaraVariavelComMaximaMenor()
        {
            using (var form = new frCadTara())
            {
                form.Show();
                Preenche(form, "72", "0,500", "Pote", TipoDeTaraEnum.TaraVariavel, "0,100");
                form.navGeral.FazSalvar();
            }

            Assert.Equal(0, System.Convert.ToInt32(Le("SELECT COUNT(*) FROM tbTara WHERE TAR_CODIGO = 72")));
        }

        // A variable tare whose maximum is above 99,995 is refused, though the tare itself is in range.
        [Fact]
        public void CadastroTara_RecusaTaraVariavelComMaximaForaDoLimite()
        {
            using (var form = new frCadTara())
            {
                form.Show();
                Preenche(form, "73", "0,500", "Caixa", TipoDeTaraEnum.TaraVariavel, "120,000");
                form.navGeral.FazSalvar();
            }

            Assert.Equal(0, System.Convert.ToInt32(Le("SELECT COUNT(*) FROM tbTara WHERE TAR_CODIGO = 73")));
        }

        // A fixed tare saved after the type was switched to variable and back, with the hidden maximum left empty, is stored.
        [Fact]
        public void CadastroTara_SalvaTaraFixaAposTrocarOTipo()
        {
            using (new Janelas(typeof(frCadTara)))
            using (var form = new frCadTara())
            {
                form.Show();
                Preenche(form, "74", "0,020", "Copo", TipoDeTaraEnum.TaraVariavel, "");
                Campo<System.Windows.Forms.ComboBox>(form, "cbTipoDeTara").SelectedValue = TipoDeTaraEnum.TaraFixa;
                form.navGeral.FazSalvar();
            }

            Assert.Equal(1, System.Convert.ToInt32(Le("SELECT COUNT(*) FROM tbTara WHERE TAR_CODIGO = 74")));
        }
    }
}
