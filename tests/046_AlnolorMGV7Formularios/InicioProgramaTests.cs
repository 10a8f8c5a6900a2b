using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Acesso;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The start path of 027/041 (login, connection screens) on a store database made by the
    /// creation script on the SQL Server stand-in; store 1 is the store database.
    /// </summary>
    [Collection("047")]
    public class InicioProgramaTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public InicioProgramaTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.ModoCentral = false;
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };

            // A default language with one text in the head-office database, which the screens'
            // translation reads: the tree ships no translation data, and with none every label
            // reloads the whole table.
            using (var conexao = new SqlConnection(bancos.Central))
            {
                conexao.Open();
                new SqlCommand("IF NOT EXISTS (SELECT 1 FROM idiomas) INSERT INTO idiomas (ididioma, descricao, padrao) VALUES (1, 'Portugues', 1);"
                    + "IF NOT EXISTS (SELECT 1 FROM tbTextoIdioma) INSERT INTO tbTextoIdioma (TID_TEXTO, TID_NUM, IDM_CODIGO) VALUES ('MGV 7', 1040, 1)", conexao).ExecuteNonQuery();
            }
            TraducaoAlnolor.ObtemInstancia().RecarregaIdiomaDefault();
        }

        private static T Campo<T>(object form, string nome) where T : class
        {
            return form.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form) as T;
        }

        /// <summary>Clicks the button; a message box it opens is closed, and its text returned.</summary>
        private static string Clica(Button botao)
        {
            string mensagem = null;
            using (var relogio = new Timer { Interval = 50 })
            {
                relogio.Tick += (s, e) =>
                {
                    foreach (Form aberta in Application.OpenForms.Cast<Form>().ToList())
                        if (aberta.GetType().Name.Contains("MessageBox"))
                        {
                            mensagem = string.Join(" ", aberta.Controls.Cast<Control>().Select(c => c.Text)) + aberta.Text;
                            aberta.Close();
                        }
                };
                relogio.Start();
                botao.PerformClick();
            }
            return mensagem;
        }

        /// <summary>
        /// The central's database update of one store, with no translation file beside the program: a store whose database
        /// cannot be reached fails, and the message names the log folder.
        /// </summary>
        [Fact]
        public void AtualizacaoDoBanco_FalhaNomeiaAPastaDeLog()
        {
            InformacoesMGV.ModoCentral = true;
            try
            {
                LacoDoPrograma.NestaThread();
                using (var janelas = new Janelas(typeof(Alnolor.MGV7.Formularios.Comuns.UpdateBD.frMainUpdate)))
                using (var form = new Alnolor.MGV7.Formularios.Comuns.UpdateBD.frMainUpdate { AtualizarApenas1Loja = true })
                {
                    form.LojaParaAtualizar = new LojaTO { Codigo = "1", Nome = "Loja 1", StringConexaoSenhaDesmascarada = "Data Source=127.0.0.1,1;Initial Catalog=MGV7;User ID=sa;Password=sa" };
                    form.ShowDialog();
                    Assert.Contains(janelas.Mensagens, mensagem => mensagem.Contains(System.IO.Path.Combine(Environment.CurrentDirectory, "LOG")));
                }
            }
            finally
            {
                InformacoesMGV.ModoCentral = false;
            }
        }

        /// <summary>A user saved in the store database logs in with its password and not with another.</summary>
        [Fact]
        public void Login_RecusaSenhaErradaEAdmiteOUsuarioDaLoja()
        {
            int politica;
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                politica = Convert.ToInt32(new SqlCommand("INSERT INTO tbPoliticaSegurancaUser (PSU_NUMERO_TENTATIVAS, PSU_DESCRICAO) VALUES (5, 'Teste'); SELECT SCOPE_IDENTITY()", conexao).ExecuteScalar());
            }
            var usuario = new UsuarioNegocio(1);
            usuario.LimpaCampos();
            usuario.FUsuarioTO.Login = "CAIXA1";
            usuario.FUsuarioTO.Nome = "Caixa";
            usuario.FUsuarioTO.Senha = "Senha123";
            usuario.FUsuarioTO.CodigoPoliticaSeguranca = politica;
            usuario.FListaPerfisUsuario = new System.Collections.Generic.List<PerfilUsuarioTO>();
            usuario.NovoRegistro = true;
            Assert.True(usuario.Salva(), usuario.MensagemErroCadastro);

            using (var login = new frLogin())
            {
                login.Show();
                Campo<TextBox>(login, "txtLogin").Text = "CAIXA1";
                Campo<TextBox>(login, "txtSenha").Text = "outra";
                Assert.NotNull(Clica(Campo<Button>(login, "btnOK")));
                Assert.NotEqual(DialogResult.OK, login.DialogResult);

                Campo<TextBox>(login, "txtSenha").Text = "Senha123";
                Clica(Campo<Button>(login, "btnOK"));
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
        }
    }
}
