using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV6.Comuns.Atributos;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Xunit;

namespace Tests
{
    /// <summary>MGV6 common helpers (039): the item-file fields to ignore and the label text layout.</summary>
    public class ComunsMGV6Tests
    {
        [Fact]
        public void CamposIgnoradosDoItemVaoEVoltamPeloTexto()
        {
            var dic = ConfiguracaoLojaPrincipalTO.RecuperaListaOpcoesIgnorarArqTextoPadrao();
            Assert.DoesNotContain(true, dic.Values);
            dic[(TipoDadoEnum)1] = true;
            dic[(TipoDadoEnum)5] = true;

            string texto = ConfiguracaoLojaPrincipalTO.ListaOpcoesIgnorarToString(dic);
            Assert.Equal("1;5", texto);

            var cfg = new ConfiguracaoLojaPrincipalTO { CamposParaIgnorarNoItem = texto };
            Dictionary<TipoDadoEnum, bool> lido = cfg.RecuperaDicionarioCamposIgnorarItem();
            Assert.True(lido[(TipoDadoEnum)1]);
            Assert.True(lido[(TipoDadoEnum)5]);
            Assert.False(lido[(TipoDadoEnum)4]);
            Assert.Equal(dic.Count, lido.Count);
        }

        [Fact]
        public void AtributosDosModelosDeBalancaSaoLidosDosEnumsDaUnicaCopia()
        {
            var comAcumulados = LeitorAtributoMGV.RecuperaCodigosTipoBalancaAtrribute().ToList();
            Assert.Contains((int)TipoBalancaEnum.Prix4N, comAcumulados);
            Assert.Contains((int)TipoBalancaEnum.Prix4Uno, comAcumulados);
            Assert.DoesNotContain((int)TipoBalancaEnum.AclasTS5X, comAcumulados);
            Assert.DoesNotContain((int)TipoBalancaEnum.PrixII, comAcumulados);

            Assert.True(LeitorAtributoMGV.RecuperaOperadorAttribute(TipoBalancaEnum.Prix4Uno));
            Assert.False(LeitorAtributoMGV.RecuperaOperadorAttribute(TipoBalancaEnum.Prix4N));
            Assert.True(LeitorAtributoMGV.RecuperaOpcaoTransmissaoAttribute(TipoDadoEnum.Item));
        }

        [Fact]
        public void TextoDaEtiquetaQuebraNoUltimoEspacoECentraliza()
        {
            Assert.Equal(new[] { "PAO DE", "QUEIJO", "MINEIRO" }, Formatacao.CriaLinhas("  PAO DE QUEIJO MINEIRO ", 7));
            // a word longer than the line stays whole
            Assert.Equal(new[] { "ABCDEFGHIJ" }, Formatacao.CriaLinhas("ABCDEFGHIJ", 4));
            Assert.Equal(new[] { "SAL,", "ACUCAR" }, Formatacao.CriaLinhasTratandoVirgula("SAL,ACUCAR", 6));

            Assert.Equal("  AB\r\n  ABC", Formatacao.AlinharTexto("  AB\r\nABC  ", 6, TipoAlinhamentoEnum.Centralizado));
            Assert.Equal("AB\r\nC", Formatacao.AlinharTexto("  AB\r\n C", 6, TipoAlinhamentoEnum.Esquerda));
        }

        /// <summary>The scales where the item is disabled are read back as the scale codes that were set.</summary>
        [Fact]
        public void BalancasComItemDesativadoVoltamPeloCodigoDaBalanca()
        {
            var item = new ItemTO { Codigo = "5", ListaDeBalancaItemDesativado = new[] { 3, 7 } };
            Assert.Equal(new[] { 3, 7 }, item.ListaDeBalancaItemDesativado);
        }
    }
}
