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
    public class LayoutItensTests
    {
        private const string Linha =
            "01" + "0" + "000123" + "001990" + "010" + "PATINHO MOIDO            " + "ESPECIAL                 " +
            "000005" + "000" + "0007" + "1" + "0" + "0003" + "000000000042" + "00000000000" + "0" + "  ";

        private static LayoutArquivoItemITENSMGV NovoLayout(int loja)
        {
            StaticData.AreaSalvacaoDadosComum = Path.Combine(Path.GetTempPath(), "J054Testes");
            var layout = new LayoutArquivoItemITENSMGV { LogErro = new LogErroImportacao(), Assinatura = 77, NumeroUnidadeNegocio = loja };
            var info = StaticData.InformacaoLoja(77, loja);
            info.ConfiguracaoAplicacao = new ConfiguracaoAplicacaoTO { TrabalharCentavos = true };
            info.ListaIgnorar = new Dictionary<EnumTipoDado, bool>();
            return layout;
        }

        [Fact]
        public void ItensMgvLeALinhaEExportaOsMesmosCampos()
        {
            var layout = NovoLayout(1);

            var item = (ItemTO)layout.LeLinha(Linha, 1);

            Assert.NotNull(item);
            Assert.Equal(1, item.CodDepartamento);
            Assert.Equal(EnumTipoVenda.Peso, item.TipoVenda);
            Assert.Equal(19.90m, item.Preco);
            Assert.Equal(10, item.DiasValidade);
            Assert.Equal(5, item.CodInfoExtra);
            Assert.Equal(7, item.CodInfoNutricional);
            Assert.True(item.AtivaImprDataValidade);
            Assert.Equal(3, item.CodFornecedor);
            Assert.Equal(1, Assert.Single(item.ListaDeptosAssociados).CodigoDepto);

            string escrita = LayoutsTextoTests.Escreve(layout, item);

            // The export layout is longer; its first fields, up to the extra information code, are those of the import line.
            Assert.StartsWith(Linha.Substring(0, 74), escrita);
        }

        [Fact]
        public void ItensMgvRejeitaLinhaLongaDemais()
        {
            var layout = NovoLayout(2);

            Assert.Null(layout.LeLinha(Linha + "9", 2));
            Assert.True(layout.LogErro.ExisteErro);
        }
    }
}
