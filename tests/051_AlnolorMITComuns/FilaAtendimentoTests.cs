using System;
using Alnolor.MIT.Comuns;
using Alnolor.MIT.Comuns.Controller;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;
using Xunit;

namespace Tests
{
    public class FilaAtendimentoTests : IDisposable
    {
        private readonly BancosMIT bancos = new BancosMIT();
        private readonly string conexaoLoja;

        public FilaAtendimentoTests()
        {
            conexaoLoja = bancos.CriaBanco("MIT7.SQL", "MIT7_LOJA1");
        }

        private void EmiteSenha(string senha, EnumTipoAtendimento tipo, int departamento)
        {
            using (ListaSenha lista = new ListaSenha())
            {
                lista.StringConexao = conexaoLoja;
                lista.Novo();
                lista.Entidade.Senha = senha;
                lista.Entidade.Hash = "hash-" + senha;
                lista.Entidade.TipoAtendimento = tipo;
                lista.Entidade.CodigoLoja = 1;
                lista.Entidade.CodigoDepartamento = departamento;
                lista.Entidade.CodigoMitPlayerLight = null;
                Assert.True(lista.Salva(), lista.MensagemErroCadastro);
            }
        }

        [Fact]
        public void ChamaAProximaSenhaDoDepartamentoNaOrdemDaFila()
        {
            EmiteSenha("N001", EnumTipoAtendimento.Normal, 3);
            EmiteSenha("N002", EnumTipoAtendimento.Normal, 3);
            EmiteSenha("N003", EnumTipoAtendimento.Normal, 4);

            FilaAtendimentoController fila = new FilaAtendimentoController();
            fila.ConfiguraTipoSenha(new ConfiguracaoVO { TipoEnvioSenha = TipoEnvioSenhaEnum.PorDepto, QtdDigitosSenha = 3 });
            Assert.True(fila.PreencheDicionarioSenhasPrimeiraVez(conexaoLoja));

            ListaSenhaVO primeira = fila.ProximaSenha(TipoEnvioSenhaEnum.PorDepto, false, conexaoLoja, 3);
            Assert.Equal("N001", primeira.Senha);

            Assert.True(fila.AtendeElementoFilaSenhas(primeira));
            Assert.Equal("N002", fila.ProximaSenha(TipoEnvioSenhaEnum.PorDepto, false, conexaoLoja, 3).Senha);
        }

        [Fact]
        public void ProximaSenhaRecarregaDoBancoAFilaVaziaEmMemoria()
        {
            EmiteSenha("N001", EnumTipoAtendimento.Normal, 3);

            FilaAtendimentoController fila = new FilaAtendimentoController();
            fila.ConfiguraTipoSenha(new ConfiguracaoVO { TipoEnvioSenha = TipoEnvioSenhaEnum.PorDepto, QtdDigitosSenha = 3 });

            Assert.Equal("N001", fila.ProximaSenha(TipoEnvioSenhaEnum.PorDepto, false, conexaoLoja, 3).Senha);
        }

        public void Dispose()
        {
            bancos.Dispose();
        }
    }
}
