using System.Threading.Tasks;
using cloud.zalvivik.Izix.Business.Implementation;
using cloud.zalvivik.Izix.Business.Implementation.Model;
using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.izix.model.Model;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.Agents;
using Xunit;

namespace Tests
{
    public class AgentChatServiceTests
    {
        internal sealed class FabricaAgente : IAgentFactory<AgentFactoryArguments>
        {
            public Task<Agent> CreateAgent(Kernel kernel, AgentFactoryArguments arguments)
                => Task.FromResult<Agent>(new ChatCompletionAgent { Name = "Teste", Kernel = kernel });
        }

        private static (AgentChatService<AgentFactoryArguments> servico, SessoesEmMemoria sessoes) Monta(ServidorLocal servidor)
        {
            var sessoes = new SessoesEmMemoria("sessao-1");
            var settings = new ChatServiceSettings<AgentFactoryArguments>
            {
                SessionManagerService = sessoes,
                Logger = NullLogger.Instance,
                OpenAISettings = OpenAILocal.Settings(servidor),
                UseFunctionCallingTokenOptimization = false,
            };
            settings.SetAgentFactory(new FabricaAgente());
            return (new AgentChatService<AgentFactoryArguments>(settings), sessoes);
        }

        [Fact]
        public async Task TurnoDeChatRespondeEGuardaAMensagemComOsTokens()
        {
            using (var servidor = OpenAILocal.Inicia(corpo => "O preço do item 10 é R$ 5,00."))
            {
                var (servico, sessoes) = Monta(servidor);

                var resposta = await servico.GetChatCompletionAsync(
                    new PromptOptions { SessionId = "sessao-1", UserPrompt = "Qual o preço do item 10?", SystemPrompt = "Você é a Izix." },
                    new AgentFactoryArguments());

                Assert.Equal("O preço do item 10 é R$ 5,00.", resposta.Text);
                Assert.False(resposta.TopicosDetectados);
                var mensagem = Assert.Single(sessoes.Mensagens);
                Assert.Equal(resposta.Id, mensagem.GuidMensagem);
                Assert.Equal("Qual o preço do item 10?", mensagem.InputUsuario);
                Assert.Equal(12, mensagem.InputTokens);
                Assert.Equal(3, sessoes.Sessoes["sessao-1"].TotalOutputTokens);
                Assert.Contains("Você é a Izix.", servidor.Pedidos[0].Corpo);
            }
        }

        [Fact]
        public async Task HistoricoDaSessaoVaiNoPedidoSeguinte()
        {
            using (var servidor = OpenAILocal.Inicia(corpo => "Resposta " + corpo.Length))
            {
                var (servico, _) = Monta(servidor);
                await servico.GetChatCompletionAsync(new PromptOptions { SessionId = "sessao-1", UserPrompt = "primeira pergunta", SystemPrompt = "s" }, new AgentFactoryArguments());

                await servico.GetChatCompletionAsync(new PromptOptions { SessionId = "sessao-1", UserPrompt = "segunda pergunta", SystemPrompt = "s" }, new AgentFactoryArguments());

                Assert.Contains("primeira pergunta", servidor.Pedidos[1].Corpo);
                Assert.Contains("segunda pergunta", servidor.Pedidos[1].Corpo);
            }
        }

        [Fact]
        public async Task SemFiltroComTopicosDisponiveisDevolveOsTopicosDoPrompt()
        {
            using (var servidor = OpenAILocal.Inicia(corpo => corpo.Contains("categorizar") ? "Comercial, Outro" : "Resposta do agente"))
            {
                var (servico, sessoes) = Monta(servidor);
                var argumentos = new AgentFactoryArguments { TagsDisponiveis = new System.Collections.Generic.Dictionary<int, string> { { 5, "Comercial" }, { 7, "Industrial" } } };

                var resposta = await servico.GetChatCompletionAsync(new PromptOptions { SessionId = "sessao-1", UserPrompt = "Quanto vendi hoje?", SystemPrompt = "s" }, argumentos);

                Assert.True(resposta.TopicosDetectados);
                Assert.Equal(new[] { 5 }, resposta.Topicos.Keys);
                Assert.Null(resposta.Text);
                Assert.Equal(2, Assert.Single(sessoes.Mensagens).TipoMensagemIzix);
            }
        }

        [Fact]
        public async Task ServidorComErroDevolveMensagemDeFalha()
        {
            using (var servidor = new ServidorLocal((req, corpo) => (400, "{\"error\":{\"message\":\"falha\"}}")))
            {
                var (servico, sessoes) = Monta(servidor);

                var resposta = await servico.GetChatCompletionAsync(new PromptOptions { SessionId = "sessao-1", UserPrompt = "oi", SystemPrompt = "s" }, new AgentFactoryArguments());

                Assert.Equal("Could not generate a completion due to an internal error.", resposta.Text);
                Assert.Empty(sessoes.Mensagens);
            }
        }
    }
}
