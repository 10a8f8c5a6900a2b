using System.Collections.Generic;
using System.IO;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Layouts;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using TALNEVAN.MGV.Integracao.Arquivos.Services;
using Xunit;

namespace Tests
{
    /// <summary>
    /// TXITENS, nutrition, keys and media: a line read into its TO and written back gives the line again.
    /// </summary>
    public class LayoutsItemTecladoMidiaTests
    {
        public LayoutsItemTecladoMidiaTests()
        {
            StaticData.AreaSalvacaoDadosComum = Path.Combine(Path.GetTempPath(), "J054Testes");
        }

        [Theory]
        [InlineData("MANTER REFRIGERADO")]
        [InlineData("")]
        public void TxItensLeEEscreveAMesmaLinha(string descricaoEstendida)
        {
            var layout = new LayoutArquivoItemTXITENS(78, 1) { LogErro = new LogErroImportacao() };
            var info = StaticData.InformacaoLoja(78, 1);
            info.ConfiguracaoAplicacao = new ConfiguracaoAplicacaoTO { TrabalharCentavos = true };
            info.ListaIgnorar = new Dictionary<EnumTipoDado, bool>();
            string linha = "01" + "00" + "0" + "000123" + "001990" + "010" + "PATINHO MOIDO".PadRight(25) + "ESPECIAL".PadRight(25) + descricaoEstendida.PadRight(250);

            var item = (ItemTO)layout.LeLinha(linha, 1);

            Assert.Equal("000123", item.Codigo);
            Assert.Equal(19.90m, item.Preco);
            Assert.Equal(linha, LayoutsTextoTests.Escreve(layout, item));
        }

        [Fact]
        public void NutricionalLeEEscreveAMesmaLinha()
        {
            var layout = new LayoutArquivoInformacaoNutricional { LogErro = new LogErroImportacao() };
            string linha = "N000012" + "0" + "100" + "0" + "01" + "1" + "02" + "0250" + "0125" + "045" + "030" + "012" + "000" + "021" + "00350";

            var to = (InformacaoNutricionalTO)layout.LeLinha(linha, 1);

            Assert.Equal("12", to.Codigo);
            Assert.Equal(12.5m, to.Carboidrato);
            Assert.True(to.NaoContemGorduraTrans);
            Assert.Equal(linha, LayoutsTextoTests.Escreve(layout, to));
        }

        [Fact]
        public void TeclasLeEEscreveTecladoETecla()
        {
            var layout = new LayoutArquivoTeclas { LogErro = new LogErroImportacao() };
            string teclado = "OBS05" + "TECLADO DO ACOUGUE".PadRight(100);
            string tecla = "05" + "1" + "07" + "000123" + "0" + "PATINHO".PadRight(10) + "MOIDO".PadRight(10) + "KG".PadRight(10);

            var tecladoTO = (TecladoTO)layout.LeLinha(teclado, 1);
            var teclaTO = (TeclaTecladoTO)layout.LeLinha(tecla, 1);

            Assert.Equal("5", tecladoTO.Codigo);
            Assert.Equal(7, teclaTO.Tecla);
            Assert.Equal(123, teclaTO.CodItem);
            Assert.Equal(teclado, LayoutsTextoTests.Escreve(layout, tecladoTO));
            // A text key carries no image (the TO starts with a one-byte one, as keys read from the database do not).
            teclaTO.Imagem = null;
            Assert.Equal(tecla, LayoutsTextoTests.Escreve(layout, teclaTO));
        }

        [Fact]
        public void MidiaLeEEscreveAMesmaLinhaComOrdemECrossSelling()
        {
            var layout = new LayoutArquivoMidia { LogErro = new LogErroImportacao() };
            string nome = "000042_0_00.jpg";
            string linha = "000042" + "00" + "BANNER DO ACOUGUE".PadRight(100) + "01012026" + "31122026" + "1111111" + "1" + nome;

            var midia = (MidiaTO)layout.LeLinha(linha, 1);

            Assert.Equal("42", midia.Codigo);
            Assert.True(midia.Reproduzir);
            // The export adds the order and cross-selling code, which this import layout does not read.
            Assert.Equal(linha + new string(' ', 100 - nome.Length) + "|" + "00000" + "000000", LayoutsTextoTests.Escreve(layout, midia));
        }
    }
}
