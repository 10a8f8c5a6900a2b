using Alnolor.MGV7.Comuns.Utils;
using Xunit;

namespace Tests
{
    public class TraducaoAlnolorTests
    {
        [Fact]
        public void TextoSemTagFicaComOTextoInformadoESubstituiAUnidade()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            traducao.UnidadeMassa = "kg";

            Assert.Equal("Peso (kg)", traducao.GetTradutor().PegaTexto("Peso", "Peso (#UM#)"));
            Assert.Equal("Salvar", traducao.GetTradutor().PegaTexto("", "Salvar"));
        }
    }
}
