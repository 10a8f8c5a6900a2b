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
    }
}
