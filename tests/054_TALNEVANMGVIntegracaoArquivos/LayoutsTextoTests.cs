using System.Collections.Generic;
using System.IO;
using System.Text;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Layouts;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using TALNEVAN.MGV.Integracao.Arquivos.Services;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each text layout reads a line of its file into its TO and writes the TO back as the same line.
    /// </summary>
    public class LayoutsTextoTests
    {
        public LayoutsTextoTests()
        {
            StaticData.AreaSalvacaoDadosComum = Path.Combine(Path.GetTempPath(), "J054Testes");
        }

        private static string Texto(int tamanho, string semente) => semente.PadRight(tamanho, '.');

        internal static string Escreve(ILayoutArquivo layout, AbstractTO to)
        {
            using (var memoria = new MemoryStream())
            {
                using (var escritor = new StreamWriter(memoria, new UTF8Encoding(false)))
                    layout.EscreveLinha(to, escritor);
                return Encoding.UTF8.GetString(memoria.ToArray()).TrimEnd('\r', '\n');
            }
        }

        public static IEnumerable<object[]> Linhas()
        {
            string obs = "OBSERVACAO".PadRight(100);
            yield return new object[] { new LayoutArquivoCampoExtra1(), "0012" + obs + Texto(280, "CAMPO EXTRA 1"), "12" };
            yield return new object[] { new LayoutArquivoCampoExtra2(), "0012" + obs + Texto(280, "CAMPO EXTRA 2"), "12" };
            yield return new object[] { new LayoutArquivoCampoExtra3(), "000012" + obs + Texto(280, "CAMPO EXTRA 3"), "12" };
            yield return new object[] { new LayoutArquivoCampoExtra4(), "000012" + obs + Texto(280, "CAMPO EXTRA 4"), "12" };
            yield return new object[] { new LayoutArquivoFracionador(), "0012" + obs + Texto(280, "FRACIONADO POR"), "12" };
            yield return new object[] { new LayoutArquivoTxFornecedor(), "0012" + obs + Texto(280, "FORNECEDOR"), "12" };
            yield return new object[] { new LayoutArquivoConservacao(), "0012" + obs + Texto(560, "CONSERVAR EM"), "12" };
            yield return new object[] { new LayoutArquivoInformacaoExtra(), "000012" + obs + Texto(1120, "INGREDIENTES"), "12" };
            yield return new object[] { new LayoutArquivoTara(), "N00121001500002000" + "POTE GRANDE".PadRight(20), "12" };
            yield return new object[] { new LayoutArquivoDepartamento(), "07" + "ACOUGUE".PadRight(40) + "1", "7" };
            yield return new object[] { new LayoutArquivoOperador(), "007" + "JOAO".PadRight(12) + "1" + "0" + "1234" + "1" + "030" + "JOAO DA SILVA".PadRight(40), "7" };
        }

        [Theory]
        [MemberData(nameof(Linhas))]
        public void LeLinhaEEscreveAMesmaLinha(ILayoutArquivo layout, string linha, string codigo)
        {
            layout.LogErro = new LogErroImportacao();

            AbstractTO to = layout.LeLinha(linha, 1);

            Assert.NotNull(to);
            Assert.Equal(codigo, to.Codigo);
            Assert.Equal(linha, Escreve(layout, to));
        }

        [Fact]
        public void PrecosSaoSoDeImportacao()
        {
            var promocional = new LayoutArquivoPrecoPromocional { LogErro = new LogErroImportacao() };
            var alterado = new LayoutArquivoPrecoAlterado { LogErro = new LogErroImportacao() };

            var promo = (EDadosPrecoPromocional)promocional.LeLinha("000123001990", 1);
            var preco = (PrecoItemTO)alterado.LeLinha("000123002490", 1);

            Assert.Equal("123", promo.Codigo);
            Assert.Equal(1990m, promo.PrecoPromocional);
            Assert.Equal(2490m, preco.Preco);
            Assert.Null(alterado.LeLinha("0001230024901", 1));
            Assert.Throws<System.NotSupportedException>(() => Escreve(promocional, promo));
        }

        [Fact]
        public void FracionadorRepartiOsDadosEmCincoLinhas()
        {
            var layout = new LayoutArquivoFracionador { LogErro = new LogErroImportacao() };
            string dados = new string('1', 56) + new string('2', 56) + new string('3', 56) + new string('4', 56) + new string('5', 56);

            var to = (FracionadorTO)layout.LeLinha("0001" + new string(' ', 100) + dados, 1);

            Assert.Equal(new string('3', 56), to.Linha3);
            Assert.Equal(new string('4', 56), to.Linha4);
            Assert.Equal(new string('5', 56), to.Linha5);
        }

        [Fact]
        public void TaraComIntervaloExigeMaximoMaiorQueATara()
        {
            var layout = new LayoutArquivoTara { LogErro = new LogErroImportacao() };

            var to = (TaraTO)layout.LeLinha("N00121001500002000" + "POTE GRANDE".PadRight(20), 1);
            Assert.Equal(EnumTipoTara.Variavel, to.TipoDeTara);
            Assert.Equal(1.5m, to.Tara);
            Assert.Equal(2m, to.TaraMaxima);

            Assert.Null(layout.LeLinha("N00121002000001500" + "POTE GRANDE".PadRight(20), 1));
            Assert.True(layout.LogErro.ExisteErro);
        }

        [Fact]
        public void TaraFixaSemMaximoEhLida()
        {
            var layout = new LayoutArquivoTara { LogErro = new LogErroImportacao() };

            var to = (TaraTO)layout.LeLinha("N00120001500" + "      " + "POTE PEQUENO".PadRight(20), 1);

            Assert.Equal(EnumTipoTara.Fixa, to.TipoDeTara);
            Assert.Equal(1.5m, to.Tara);
        }

        [Fact]
        public void TaraDeTipoDesconhecidoEhRejeitada()
        {
            var layout = new LayoutArquivoTara { LogErro = new LogErroImportacao() };

            Assert.Null(layout.LeLinha("N00127001500" + "      " + "POTE PEQUENO".PadRight(20), 1));
        }

        [Fact]
        public void MensagemComCorDeTresDigitosVoltaDaExportacao()
        {
            var layout = new LayoutArquivoMensagens { LogErro = new LogErroImportacao() };
            var linha = new MensagemLinhaTO { Ativado = true, Descricao = "PAO FRANCES", MsgCorFonte = "FFFFFF", MsgCorFundo = "000" };
            var mensagem = new MensagemPublicitariaTO { Codigo = "7", Observacao = "OFERTAS", ListaMensagemLinha = new List<MensagemLinhaTO> { linha } };

            var lida = (MensagemPublicitariaTO)layout.LeLinha(Escreve(layout, mensagem), 1);

            Assert.Equal("000", Assert.Single(lida.ListaMensagemLinha).MsgCorFundo);
        }

        [Fact]
        public void MensagemDe60ColunasComTamanhoDoLayoutColoridoEhLidaEm60Colunas()
        {
            var layout = new LayoutArquivoMensagens { LogErro = new LogErroImportacao() };

            var lida = (MensagemPublicitariaTO)layout.LeLinha("12" + "1" + "OFERTAS".PadRight(100) + "PAO FRANCES".PadRight(162, '.'), 1);

            Assert.Equal("OFERTAS", lida.Observacao);
            Assert.Equal(3, lida.ListaMensagemLinha.Count);
        }
    }
}
