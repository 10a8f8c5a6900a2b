using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using cloud.zalvivik.Izix.Business.Implementation;
using cloud.zalvivik.Izix.Business.Implementation.Model;
using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.izix.model.Model;
using cloud.zalvivik.izix.model.Settings;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Tests
{
    public class MemoriaDocumentosTests
    {
        /// <summary>
        /// Memória de documentos do teste: devolve os documentos dados e guarda a relevância pedida.
        /// </summary>
        private sealed class MemoriaFixa : IMemoryManager
        {
            private readonly string[] _documentos;
            public double RelevanciaPedida { get; private set; }
            public MemoriaFixa(params string[] documentos) { _documentos = documentos; }
            public Task<ReadOnlyMemory<float>> GenerateEmbeddingAsync(string texto, CancellationToken cancellationToken = default)
                => Task.FromResult(new ReadOnlyMemory<float>(new[] { 0.1f, 0.2f }));
            public Task<List<string>> SearchAsync(string texto, ReadOnlyMemory<float> embedding, FiltroPrompt filtro, double relevanciaMinima, CognitiveSearchSettings settings, CancellationToken cancellationToken = default)
            {
                RelevanciaPedida = relevanciaMinima;
                return Task.FromResult(_documentos.ToList());
            }
        }

        private static async Task<(Completion resposta, SessoesEmMemoria sessoes)> Pergunta(ServidorLocal servidor, IMemoryManager memoria)
        {
            var sessoes = new SessoesEmMemoria("sessao-1");
            var settings = new ChatServiceSettings<AgentFactoryArguments>
            {
                SessionManagerService = sessoes,
                Logger = NullLogger.Instance,
                OpenAISettings = OpenAILocal.Settings(servidor),
                MemoryManager = memoria,
                UseFunctionCallingTokenOptimization = false,
            };
            settings.SetAgentFactory(new AgentChatServiceTests.FabricaAgente());
            var resposta = await new AgentChatService<AgentFactoryArguments>(settings).GetChatCompletionAsync(
                new PromptOptions { SessionId = "sessao-1", UserPrompt = "Como abro o cadastro?", SystemPrompt = "Você é a Izix.", Filtro = new FiltroPrompt(), PercentualRelevancia = 0.5 },
                new AgentFactoryArguments());
            return (resposta, sessoes);
        }

        [Fact]
        public async Task DocumentosRecuperadosVaoNoPromptEFicamNaMensagem()
        {
            using (var servidor = OpenAILocal.Inicia(corpo => "Use a tecla F2."))
            {
                var memoria = new MemoriaFixa("Document name: manual.pdf\nO cadastro abre com F2.");
                var (resposta, sessoes) = await Pergunta(servidor, memoria);

                Assert.Equal("Use a tecla F2.", resposta.Text);
                Assert.Contains("O cadastro abre com F2.", servidor.Pedidos[0].Corpo);
                Assert.Equal(0.5, memoria.RelevanciaPedida);
                Assert.StartsWith("Document name: manual.pdf", sessoes.Mensagens.Single().DocumentosUtilizados);
            }
        }

        [Fact]
        public async Task FiltroSemDocumentosDevolveMensagemPadrao()
        {
            using (var servidor = OpenAILocal.Inicia(corpo => "Resposta sem base."))
            {
                var (resposta, sessoes) = await Pergunta(servidor, new MemoriaFixa());

                Assert.Equal("Nenhuma documentação relevante encontrada!", resposta.Text);
                Assert.Equal(new[] { 2, 1 }, sessoes.Mensagens.Select(m => m.TipoMensagemIzix));
                Assert.Equal(resposta.Id, sessoes.Mensagens[1].GuidMensagem);
                Assert.Equal(0, sessoes.Mensagens[1].InputTokens);
            }
        }
    }
}
