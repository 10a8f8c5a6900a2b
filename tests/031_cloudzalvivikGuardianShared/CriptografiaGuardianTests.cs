using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Runtime.Serialization;
using cloud.zalvivik.Guardian.Shared.Entidade;
using cloud.zalvivik.Guardian.Shared.Enums;
using cloud.zalvivik.Guardian.Shared.Static;
using Xunit;

namespace Tests
{
    public class CriptografiaGuardianTests
    {
        [Fact]
        public void CriptografaEDescriptografaVoltaAoTexto()
        {
            string cifrado = CriptografiaGuardian.Criptografa("placa ABC1D23");

            Assert.NotEqual(string.Empty, cifrado);
            Assert.Matches("^[0-9a-f]+$", cifrado);
            Assert.DoesNotContain("ABC1D23", cifrado);
            Assert.Equal("placa ABC1D23", CriptografiaGuardian.Descriptografa(cifrado));
        }

        [Fact]
        public void DescriptografaDeixaVazioComoEsta()
        {
            Assert.Equal(string.Empty, CriptografiaGuardian.Descriptografa(string.Empty));
            Assert.Null(CriptografiaGuardian.Descriptografa(null));
        }

        [Fact]
        public void CodigosDeErroDaOperacaoPassamPeloContrato()
        {
            var detalhe = new EErrosOperacoesTicketDetalhe { TipoDetalhe = EnumErrosOperacaoDetalhe.MediaUtimasNAtualizacoesTara };

            Assert.Equal(EnumErrosOperacaoDetalhe.MediaUtimasNAtualizacoesTara, Volta(detalhe).TipoDetalhe);
            Assert.Equal(EnumErrosOperacao.VeiculoNaoEncontrado, Volta(EnumErrosOperacao.VeiculoNaoEncontrado));
        }

        [Fact]
        public void ValidacaoDoItemAceitaFatorDeCorrecao()
        {
            var item = new EItem { Codigo = "10", Tipo = 20, Nome = "Areia", Estado = 1, FatorCorrecao = 3 };
            var erros = new List<ValidationResult>();

            Assert.True(Validator.TryValidateObject(item, new ValidationContext(item), erros, true));
            Assert.Empty(erros);
        }

        private static T Volta<T>(T valor)
        {
            var serializador = new DataContractSerializer(typeof(T));
            using (var fluxo = new MemoryStream())
            {
                serializador.WriteObject(fluxo, valor);
                fluxo.Position = 0;
                return (T)serializador.ReadObject(fluxo);
            }
        }
    }
}
