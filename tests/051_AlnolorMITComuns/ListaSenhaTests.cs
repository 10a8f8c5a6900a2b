using System;
using Alnolor.MIT.Comuns;
using Alnolor.MIT.Comuns.Enumerates;
using Xunit;

namespace Tests
{
    public class ListaSenhaTests : IDisposable
    {
        private readonly BancosMIT bancos = new BancosMIT();
        private readonly string conexaoLoja;

        public ListaSenhaTests()
        {
            conexaoLoja = bancos.CriaBanco("MIT7.SQL", "MIT7_LOJA1");
        }

        [Fact]
        public void SalvaEListaSenhaDaFila()
        {
            using (ListaSenha lista = new ListaSenha())
            {
                lista.StringConexao = conexaoLoja;
                lista.Novo();
                lista.Entidade.Senha = "P001";
                lista.Entidade.Hash = "hash-p001";
                lista.Entidade.TipoAtendimento = EnumTipoAtendimento.Preferencial;
                lista.Entidade.CodigoLoja = 1;
                lista.Entidade.CodigoDepartamento = 3;
                lista.Entidade.CodigoMitPlayerLight = null;

                Assert.True(lista.Salva(), lista.MensagemErroCadastro);
            }

            using (ListaSenha lista = new ListaSenha())
            {
                lista.StringConexao = conexaoLoja;
                var senhas = lista.GetListaTipoSenha();

                Assert.Single(senhas);
                Assert.Equal("P001", senhas[0].Senha);
                Assert.Equal(EnumTipoAtendimento.Preferencial, senhas[0].TipoAtendimento);
                Assert.Equal(3, senhas[0].CodigoDepartamento);
                Assert.Equal(0, senhas[0].CodigoMitPlayerLight);
                Assert.Equal("P001", lista.ObtemInformacoesSobreSenha("hash-p001").Senha);
            }
        }

        public void Dispose()
        {
            bancos.Dispose();
        }
    }
}
