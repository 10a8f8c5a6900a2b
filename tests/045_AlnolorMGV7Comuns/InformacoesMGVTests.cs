using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Xunit;

namespace Tests
{
    [Collection("047")]
    public class InformacoesMGVTests
    {
        [Fact]
        public void DefineModoEAutenticacaoPelosParametros()
        {
            try
            {
                InformacoesMGV.DefineInformacoesMGV(new[] { "AUTENTICADO", "centralloja", "USER=\"admin\"", "SENHA=123" });

                Assert.True(InformacoesMGV.ModoCentralLoja);
                Assert.False(InformacoesMGV.ModoLoja);
                Assert.True(InformacoesMGV.AutenticacaoAutomatica);
                Assert.Equal("admin", InformacoesMGV.UsuarioLogin);
                Assert.Equal("123", InformacoesMGV.SenhaLogin);
                Assert.False(InformacoesMGV.TentativaDePassarSenhaExpirada);
                Assert.Equal(ControleConexoesBancos.UN_MATRIZ, InformacoesMGV.CodigoLojaOuMatriz());

                InformacoesMGV.ModoCentralLoja = false;
                InformacoesMGV.ModoCentral = false;
                InformacoesMGV.LojaCentral = null;
                InformacoesMGV.LojaLogada = new LojaTO { Codigo = "4" };
                Assert.Equal(4, InformacoesMGV.CodigoLojaOuMatriz());
                Assert.Equal(4, InformacoesMGV.CodigoLojaTabelasGerenciamento());
            }
            finally
            {
                InformacoesMGV.ModoCentralLoja = false;
                InformacoesMGV.AutenticacaoAutomatica = false;
                InformacoesMGV.LojaLogada = null;
            }
        }

        [Fact]
        public void SenhaVaziaVemDoAmbiente()
        {
            try
            {
                System.Environment.SetEnvironmentVariable(InformacoesMGV.VariavelAmbienteSenha, "123");
                InformacoesMGV.DefineInformacoesMGV(new[] { "AUTENTICADO", "USER=\"admin\"", "SENHA=" });

                Assert.Equal("admin", InformacoesMGV.UsuarioLogin);
                Assert.Equal("123", InformacoesMGV.SenhaLogin);
            }
            finally
            {
                System.Environment.SetEnvironmentVariable(InformacoesMGV.VariavelAmbienteSenha, null);
                InformacoesMGV.AutenticacaoAutomatica = false;
            }
        }

        [Fact]
        public void SemLicencaOProgramaNaoEstaAtivo()
        {
            Assert.False(InformacoesMGV.ProgramaAtivo());
            Assert.Equal(" - Não ativado", InformacoesMGV.TextoAtivacao("Não ativado"));
            // Without installation data the machine is no MGV Global client.
            Assert.False(InformacoesMGV.VersaoMGVGlobalClient);
        }
    }
}
