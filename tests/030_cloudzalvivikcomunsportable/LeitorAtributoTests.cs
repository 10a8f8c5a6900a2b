using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;
using Xunit;

namespace Tests
{
    public class LeitorAtributoTests
    {
        public enum EnumTeste
        {
            [TraducaoTag(101)]
            [Description("Balança")]
            Balanca,

            SemAtributo
        }

        [TraducaoTag(7)]
        public class ClasseComTag
        {
            [TraducaoTag(8)]
            public string Campo { get; set; }
        }

        [Fact]
        public void LeTagDoEnumEDevolveNuloSemAtributo()
        {
            Assert.Equal(101, LeitorAtributo.RecuperaTraducaoTagAttribute(EnumTeste.Balanca));
            Assert.Null(LeitorAtributo.RecuperaTraducaoTagAttribute(EnumTeste.SemAtributo));
            Assert.Null(LeitorAtributo.RecuperaTraducaoTagAttribute((EnumTeste)99));
        }

        [Fact]
        public void AchaOEnumPelaTag()
        {
            Assert.Equal(EnumTeste.Balanca, LeitorAtributo.RecuperaEnumPorTag<EnumTeste>(101));
            Assert.Null(LeitorAtributo.RecuperaEnumPorTag<EnumTeste>(5));
        }

        [Fact]
        public void DescricaoCaiNoNomeSemAtributo()
        {
            Assert.Equal("Balança", LeitorAtributo.RecuperaDescriptionAttribute(EnumTeste.Balanca));
            Assert.Equal("SemAtributo", LeitorAtributo.RecuperaDescriptionSemTraducao(EnumTeste.SemAtributo));
        }

        [Fact]
        public void TagDeTipoEPropriedade()
        {
            Assert.Equal(7, TraducaoTagAttribute.GetTraducaoTag(typeof(ClasseComTag)));
            Assert.Equal(8, TraducaoTagAttribute.GetTraducaoTag(typeof(ClasseComTag).GetProperty("Campo")));
            Assert.Null(TraducaoTagAttribute.GetTraducaoTag(typeof(LeitorAtributoTests)));
        }
    }
}
