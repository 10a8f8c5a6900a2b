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
    /// <summary>The item register of 046 on the store database made on the SQL Server stand-in.</summary>
    [Collection("047")]
    public class CadastroItemTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public CadastroItemTests(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            InformacoesMGV.CodigoLojaLogada = 1;
            this.bancos = bancos;
        }

        private static T Campo<T>(object form, string nome) where T : class
        {
            return Janelas.Campo(form, nome) as T;
        }

        /// <summary>Closes any message the screen shows while it runs.</summary>
        private static Timer FechaMensagens()
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => { foreach (Form aberto in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) aberto.Close(); };
            timer.Start();
            return timer;
        }

        /// <summary>A new item typed on the screen is saved through its navigator into the item register.</summary>
        [Fact]
        public void CadastroItem_SalvaUmItemNovo()
        {
            var departamento = new DepartamentoNegocio(1);
            departamento.AtualizaDados(new DepartamentoTO { Codigo = "5", Descricao = "Frios", Data = DateTime.Now });
            departamento.NovoRegistro = true;
            departamento.Salva();

            using (FechaMensagens())
            using (var form = new frCadItem())
            {
                form.Show();
                Application.DoEvents();
                var navegacao = Campo<Navegacao>(form, "navGeral");
                navegacao.FazNovo();
                Campo<Control>(form, "txtCodigoItem").Text = "4321";
                Campo<Control>(form, "txtLinhaDescritivo1").Text = "PRESUNTO";
                Campo<Control>(form, "txtPreco").Text = "19,90";
                Campo<ComboBox>(form, "cbDepartamento").SelectedValue = "5";
                navegacao.FazSalvar();
            }

            ItemTO item = new ItemNegocio(1).SelecionaPorCodigo(4321);
            Assert.StartsWith("PRESUNTO", item.Descricao);
        }
    }
}
