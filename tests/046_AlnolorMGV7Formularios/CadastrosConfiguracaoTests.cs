using System;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Comuns.Global;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.UserControlsDadosGerenciais;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Register and configuration screens of 046 on a store database made by the creation script,
    /// on the SQL Server stand-in.
    /// </summary>
    [Collection("047")]
    public class CadastrosConfiguracaoTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public CadastrosConfiguracaoTests(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            this.bancos = bancos;
        }

        private static T Campo<T>(object form, string nome) where T : class
        {
            return Janelas.Campo(form, nome) as T;
        }

        private object Consulta(string sql)
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                return new SqlCommand(sql, conexao).ExecuteScalar();
            }
        }

        // The conservation register saves the typed text.
        [Fact]
        public void Conservacao_SalvaORegistroDigitado()
        {
            using (var form = new frCadConservacao())
            {
                form.Show();
                Navegacao navegacao = Campo<Navegacao>(form, "navGeral");
                navegacao.FazNovo();
                Campo<ValidacaoTextBox>(form, "txtCodigo").Text = "41";
                Campo<Control>(form, "txtDados").Text = "Manter refrigerado";
                navegacao.FazSalvar();
            }
            Assert.Equal("Manter refrigerado", Consulta("SELECT CNS_DADOS FROM tbConservacao WHERE CNS_CODIGO = 41").ToString().TrimEnd());
        }

        // The sales query refuses a period that ends before it starts, with the required-field tag.
        [Fact]
        public void ConsultaVendas_RecusaPeriodoInvertido()
        {
            using (var consulta = new ucConsultaDadosGerenciais_Vendas())
            {
                Campo<RadioButton>(consulta, "rbTab1PeriodoIntervalo").Checked = true;
                Campo<DateTimePicker>(consulta, "FdtTab1PeriodoInicio").Value = new DateTime(2024, 5, 2);
                Campo<DateTimePicker>(consulta, "FdtTab1PeriodoFim").Value = new DateTime(2024, 5, 1);
                Assert.Equal(20000, consulta.Validar());

                Campo<DateTimePicker>(consulta, "FdtTab1PeriodoFim").Value = new DateTime(2024, 5, 3);
                Assert.Equal(0, consulta.Validar());
            }
        }

        // The contingency screen shows a stored FTP mode under its own name, with its port above 100.
        [Fact]
        public void ConfigurarContingencia_MostraModoFtpEPortaGuardados()
        {
            var salva = (ConfiguracaoContingencia)FormatterServices.GetUninitializedObject(typeof(ConfiguracaoContingencia));
            salva.ModoCom = "F";
            salva.PortaFtp = 2121;
            salva.SenhaFtp = "ftp";
            salva.IntervaloBackup = 60;
            salva.PastaDados = "/tmp";
            salva.UltimoBackup = new DateTime(2024, 5, 6);
            salva.UltimoRestore = new DateTime(2024, 5, 6);
            salva.InformacoesAdicionais = string.Empty;
            salva.Salva();
            try
            {
                using (var form = new frConfigurarContingencia())
                {
                    form.Show();
                    Assert.Equal("FTP", Campo<ComboBox>(form, "cbModoCom").Text);
                    Assert.Equal(2121, Campo<NumericUpDown>(form, "nudPortaFTP").Value);
                }
            }
            finally
            {
                File.Delete(Funcoes.GetConfiguracaoContingenciaPath());
            }
        }

        // The central-communication settings that the database refuses to write are not reported saved.
        [Fact]
        public void ComunicacaoMatriz_GravacaoRecusadaNaoDaComoSalva()
        {
            foreach (string evento in new[] { "INSERT", "UPDATE" })
                Consulta("CREATE TRIGGER trRecusa" + evento + " ON tbConfiguracaoSistema AFTER " + evento + " AS INSERT INTO tbSemTabela (CODIGO) VALUES (1)");
            try
            {
                using (var form = new Form())
                using (var controle = new Alnolor.MGV7.Formularios.Controles.ContingenciaDeRede.ucConfiguracaoComunicacaoMatriz())
                {
                    form.Controls.Add(controle);
                    form.Show();
                    Campo<CheckBox>(controle, "ckHabilitaContingecia").Checked = true;
                    Campo<Control>(controle, "txtEnderecoDoWebService").Text = "127.0.0.1";
                    Campo<Control>(controle, "txtPalavraChave").Text = "chave";
                    string titulo, mensagem;
                    Assert.False(controle.Salva(out titulo, out mensagem));
                }
            }
            finally
            {
                Consulta("DROP TRIGGER trRecusaINSERT; DROP TRIGGER trRecusaUPDATE");
            }
        }

        // The portion cleared with nutrients filled: once a portion is typed again the per-100 g values follow it.
        [Fact]
        public void InformacaoNutricional_AceitaAPorcaoApagada()
        {
            using (var form = new frCadInformacaoNutricional())
            {
                form.Show();
                Campo<Control>(form, "txtQtdPorcoesN").Text = "50";
                Campo<Control>(form, "txtValorEnergeticoN").Text = "100";
                Campo<Control>(form, "txtAcucarTotalN").Text = "10";
                Campo<Control>(form, "txtQtdPorcoesN").Text = "";
                Campo<Control>(form, "txtQtdPorcoesN").Text = "25";
                Assert.Equal("400", Campo<Control>(form, "txtValorEnergeticoNCalc").Text);
            }
        }

        // The break-mode query shows one transaction per row, a weighed sale as well as a counted one.
        [Fact]
        public void ConsultaModoQuebra_ContaUmaTransacaoPorLinha()
        {
            var resultado = new System.Data.DataTable();
            new SqlDataAdapter("SELECT * FROM tbTransacoesBalanca WHERE 1 = 0", bancos.Loja).Fill(resultado);
            foreach (var venda in new[] { new { Quantidade = 0, Peso = 1.5 }, new { Quantidade = 3, Peso = 0.0 } })
            {
                var linha = resultado.NewRow();
                linha["TRB_QUANTIDADE"] = venda.Quantidade;
                linha["TRB_PESO"] = venda.Peso;
                linha["TRB_PRECO_TOTAL"] = 10;
                resultado.Rows.Add(linha);
            }

            using (var consulta = new ucConsultaDadosGerenciais_ModoQuebra())
            {
                consulta.VisualizaResultado(resultado);
                Assert.Equal("2", Campo<Label>(consulta, "lblTransacoesTotais").Text);
            }
        }
    }
}
