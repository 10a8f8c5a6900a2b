using System.Collections.Generic;
using System.Threading.Tasks;
using cloud.zalvivik.Izix.Business.Implementation.Model;
using cloud.zalvivik.Izix.Business.SharedAgentes;
using Xunit;

namespace Tests
{
    public class SeletorDeAgentesTests
    {
        private static AgentFactoryArguments Argumentos(SessoesEmMemoria sessoes) => new AgentFactoryArguments
        {
            GuidSessao = "sessao-1",
            PromptUsuario = "Quero saber o estado das balanças",
            SessionManagerService = sessoes,
            AgentesDisponiveis = new Dictionary<int, string> { { 1, "Vendas e preços" }, { 2, "Balanças e cargas" } },
        };

        [Fact]
        public async Task SelecionaOAgenteRespondidoPeloModeloEGuardaAChamadaNaSessao()
        {
            using (var servidor = OpenAILocal.Inicia(corpo => "2"))
            {
                var sessoes = new SessoesEmMemoria("sessao-1");
                var seletor = new SeletorDeAgentes(OpenAILocal.Settings(servidor), Argumentos(sessoes));

                var (agente, sucesso, _) = await seletor.ExecutarAgente<int>();

                Assert.True(sucesso);
                Assert.Equal(2, agente);
                // O prompt enviado leva o pedido do usuário e os agentes disponíveis.
                Assert.Contains("cargas", servidor.Pedidos[0].Corpo);
                Assert.Contains("estado das balan", servidor.Pedidos[0].Corpo);
                Assert.Contains("/openai/deployments/gpt-4o/chat/completions", servidor.Pedidos[0].Caminho);
                Assert.Single(sessoes.Mensagens);
                Assert.Equal(2, sessoes.Mensagens[0].TipoMensagemIzix);
                Assert.Equal(12, sessoes.Sessoes["sessao-1"].TotalInputTokens);
            }
        }

        [Theory]
        [InlineData("9")]
        [InlineData("o agente 2")]
        [InlineData("")]
        public async Task RespostaForaDosAgentesDisponiveisFalha(string resposta)
        {
            using (var servidor = OpenAILocal.Inicia(corpo => resposta))
            {
                var seletor = new SeletorDeAgentes(OpenAILocal.Settings(servidor), Argumentos(new SessoesEmMemoria("sessao-1")));

                var (_, sucesso, _) = await seletor.ExecutarAgente<int>();

                Assert.False(sucesso);
            }
        }
    }
}
