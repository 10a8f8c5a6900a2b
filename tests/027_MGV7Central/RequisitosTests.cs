using MGV7Central.VerificacaoRequisitos;
using Xunit;

namespace Tests
{
    public class RequisitosTests
    {
        [Theory]
        [InlineData(0, "2", "4")]
        [InlineData(5, "2", "4")]
        [InlineData(6, "4", "8")]
        [InlineData(20, "4", "8")]
        [InlineData(21, "8", "16")]
        [InlineData(51, "16", "32")]
        public void RequisitosMinimosSeguemAQuantidadeDeLojas(int lojas, string cpu, string ram)
        {
            var gerenciador = new GerenciadorRequisitos(lojas);

            Assert.Equal(cpu, gerenciador.Requisitos[TipoRequisito.CPU].RecursoRecomendado);
            Assert.Equal(ram, gerenciador.Requisitos[TipoRequisito.RAM].RecursoRecomendado);
            Assert.Equal(lojas.ToString(), gerenciador.Requisitos[TipoRequisito.HD].RecursoRecomendado);
            Assert.Equal("1024x768", gerenciador.Requisitos[TipoRequisito.Video].RecursoRecomendado);
        }

        [Fact]
        public void RequisitoNaoVerificadoContaComoNaoAtendidoAteTodosFicaremOk()
        {
            var gerenciador = new GerenciadorRequisitos(3);
            Assert.True(gerenciador.AlgumRequisitoNaoAtendido());

            foreach (var regra in gerenciador.Requisitos.Values)
            {
                regra.Verificado = true;
                regra.Ok = true;
            }
            Assert.False(gerenciador.AlgumRequisitoNaoAtendido());

            gerenciador.Requisitos[TipoRequisito.Video].Ok = false;
            Assert.True(gerenciador.AlgumRequisitoNaoAtendido());
        }

        [Fact]
        public void VerificacaoFeitaNaoMedeDeNovoAteSerResetada()
        {
            var gerenciador = new GerenciadorRequisitos(10);
            var ram = gerenciador.Requisitos[TipoRequisito.RAM];
            ram.Verificado = true;
            ram.Ok = true;
            ram.ValorAferido = "medido antes";

            gerenciador.VerificaMemoria();
            Assert.Equal("medido antes", ram.ValorAferido);

            gerenciador.ResetaVerificacao();
            Assert.False(ram.Verificado);
            Assert.False(ram.Ok);
            Assert.Null(ram.ValorAferido);
            Assert.Equal("8", ram.RecursoRecomendado);
        }
    }
}
