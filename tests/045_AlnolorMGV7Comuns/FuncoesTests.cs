using System.Collections.Generic;
using System.Drawing;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Xunit;

namespace Tests
{
    public class FuncoesTests
    {
        [Fact]
        public void CriaDicionarioAbstractTOIgnoraCodigosNaoNumericosERepetidos()
        {
            var lista = new List<AbstractTO>
            {
                new MeioComunicacaoTO { Codigo = "3", Descricao = "Ethernet" },
                new MeioComunicacaoTO { Codigo = "x", Descricao = "Inválido" },
                new MeioComunicacaoTO { Codigo = "3", Descricao = "Repetido" },
                new MeioComunicacaoTO { Codigo = "5", Descricao = "Serial" }
            };

            Dictionary<int, AbstractTO> dicionario = Funcoes.CriaDicionarioAbstractTO(lista);

            Assert.Equal(new[] { 3, 5 }, dicionario.Keys);
            Assert.Equal("Ethernet", dicionario[3].DescricaoTO);
        }

        [Fact]
        public void ConverteValoresNoFormatoBrasileiro()
        {
            Assert.Equal(1234.56m, Funcoes.ConvertParaDecimalBR("1.234,56"));
            Assert.Equal(new System.DateTime(2024, 3, 1), Funcoes.ConvertParaDateTimeBR("01/03/2024"));
            Color cor = Funcoes.ConvertHexToColor("FF8000");
            Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), cor.ToArgb());
            Assert.Equal(@"C:\MGV7\", Funcoes.AdicionaBarraAoPath(@"C:\MGV7"));
        }

        [Fact]
        public void SemHardkeyOsRecursosDaChaveFicamBloqueados()
        {
            Assert.False(InformacoesMGV.IgnoraHardkey);
            Assert.False(Funcoes.ExisteHardkeyED());
            System.DateTime? vigencia;
            Assert.False(Funcoes.HardkeyUpdateVigente(out vigencia));
        }
    }
}
