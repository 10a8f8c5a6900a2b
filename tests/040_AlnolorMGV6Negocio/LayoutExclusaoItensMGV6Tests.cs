using Alnolor.MGV6.Negocio.Importacao;
using Xunit;
using ItemTOMGV6 = Alnolor.MGV6.Comuns.TOs.ItemTO;

namespace Tests
{
    /// <summary>MGV6 business library (040): the item-exclusion file layout reads one line.</summary>
    public class LayoutExclusaoItensMGV6Tests
    {
        [Fact]
        public void LinhaDeExclusaoLeDepartamentoEItemSemZerosAEsquerda()
        {
            var layout = new LayoutArquivoExclusaoItens(1);

            var item = Assert.IsType<ItemTOMGV6>(layout.LeLinha("01000123", 1));

            Assert.Equal(1, item.CodDepartamento);
            Assert.Equal("123", item.Codigo);
        }

        /// <summary>A 60-column message line as long as a colour-layout line (102 + 163) is read as 60 columns.</summary>
        [Fact]
        public void MensagemDe60ColunasComTamanhoDoLayoutColoridoEhLidaEm60Colunas()
        {
            var tipo = typeof(LayoutArquivoExclusaoItens).Assembly.GetType("Alnolor.MGV6.Negocio.Importacao.LayoutArquivoMensagens");
            var layout = (Alnolor.MGV7.Negocio.Importacao.ILayoutArquivo)System.Activator.CreateInstance(tipo, true);
            layout.LogErro = new Alnolor.MGV7.Negocio.Importacao.LogErroImportacao();

            var mensagem = (Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO)layout.LeLinha("12" + "1" + "OFERTAS".PadRight(100) + "PAO FRANCES".PadRight(162, '.'), 1);

            Assert.Equal("OFERTAS", mensagem.Observacao);
            Assert.Equal(3, mensagem.ListaMensagemLinha.Count);
        }
    }
}
