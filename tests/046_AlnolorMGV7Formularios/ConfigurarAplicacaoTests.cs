using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>The application settings screen of 046 on the store database made on the SQL Server stand-in.</summary>
    [Collection("047")]
    public class ConfigurarAplicacaoTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public ConfigurarAplicacaoTests(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            InformacoesMGV.CodigoLojaLogada = 1;
            NegocioTests.GaranteAConfiguracaoDaLoja(bancos);
            this.bancos = bancos;
        }

        private static T Campo<T>(object form, string nome) where T : class
        {
            for (Type tipo = form.GetType(); tipo != null; tipo = tipo.BaseType)
            {
                FieldInfo campo = tipo.GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (campo != null)
                    return campo.GetValue(form) as T;
            }
            return null;
        }

        /// <summary>Closes any message the screen shows while it runs, counting them.</summary>
        private static Timer FechaMensagens(Action aoFechar = null)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form aberto in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    System.IO.File.AppendAllText("/tmp/cfgA_msgs.txt", Environment.StackTrace + aberto.GetType() + ": " + aberto.Text + " | " + string.Join(" | ", aberto.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(c.Controls.Cast<Control>().Select(x => x.Text)))) + "\n");
                    aberto.Close();
                    aoFechar?.Invoke();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>The screen opens on the saved settings of the store, as the configuration wizard opens it.</summary>
        [Fact]
        public void ConfigurarAplicacao_AbreComAsConfiguracoesDaLoja()
        {
            int mensagens = 0;
            AppDomain.CurrentDomain.FirstChanceException += (o, ev) => System.IO.File.AppendAllText("/tmp/cfgA_msgs.txt", ev.Exception.GetType() + ": " + ev.Exception.Message + "\n" + ev.Exception.StackTrace + "\n----\n");
            using (FechaMensagens(() => mensagens++))
            using (var form = new frCadConfigurarAplicacao())
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(0, mensagens);
                Assert.Equal(form.GetConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NomeCliente ?? string.Empty, Campo<Control>(form, "txtNomeCliente").Text);
                Assert.NotEmpty(Campo<ComboBox>(form, "cbPadraoArquivoItens").Items.Cast<object>());
            }
        }

        /// <summary>A "high in" reference value that is not a number is marked and the save is refused.</summary>
        [Fact]
        public void ConfigurarAplicacao_RecusaReferenciaAltoEmQueNaoENumero()
        {
            var antes = new ConfiguracaoAplicacaoNegocio(1);
            antes.CarregaConfiguracaoAtual();
            using (FechaMensagens())
            using (var form = new frCadConfigurarAplicacao())
            {
                form.Show();
                Application.DoEvents();
                Control acucar = Campo<Control>(form, "txtReferenciaRDC429Acucar");
                acucar.Text = "muito";
                Campo<Button>(form, "btnSalvar").PerformClick();
                Application.DoEvents();
                Assert.NotEqual(string.Empty, Campo<ErrorProvider>(form, "FProvedorErros").GetError(acucar));
            }
            var salvo = new ConfiguracaoAplicacaoNegocio(1);
            salvo.CarregaConfiguracaoAtual();
            Assert.Equal(antes.FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmAcucar, salvo.FConfiguracaoAplicacaoTO.ValorReferenciaCalculoAltoEmAcucar);
        }
    }
}
