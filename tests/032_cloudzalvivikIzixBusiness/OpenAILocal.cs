using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.Izix.Business.Memory.Model;
using cloud.zalvivik.izix.model.Settings;
using Newtonsoft.Json;

namespace Tests
{
    /// <summary>
    /// Azure OpenAI de teste em 127.0.0.1: responde ao chat-completions com o texto dado e a contagem de tokens.
    /// </summary>
    public static class OpenAILocal
    {
        public static ServidorLocal Inicia(Func<string, string> resposta) => new ServidorLocal((req, corpo) => (200, JsonConvert.SerializeObject(new
        {
            id = "chatcmpl-1",
            @object = "chat.completion",
            created = 1700000000,
            model = "gpt-4o",
            choices = new[] { new { index = 0, finish_reason = "stop", message = new { role = "assistant", content = resposta(corpo) } } },
            usage = new { prompt_tokens = 12, completion_tokens = 3, total_tokens = 15 }
        })));

        public static OpenAISettings Settings(ServidorLocal servidor) => new OpenAISettings
        {
            Endpoint = servidor.Endereco + "/",
            Key = "chave-de-teste",
            APIVersion = "2024-10-21",
            CompletionsDeployment = "gpt-4o",
            EmbeddingsDeployment = "text-embedding-3-small",
        };
    }

    /// <summary>
    /// Sessões e mensagens guardadas em memória.
    /// </summary>
    public sealed class SessoesEmMemoria : ISessionManagerService
    {
        public Dictionary<string, ISession> Sessoes { get; } = new Dictionary<string, ISession>();
        public List<IMessage> Mensagens { get; } = new List<IMessage>();

        public bool IsInitialized => true;

        public SessoesEmMemoria(params string[] guids)
        {
            foreach (var guid in guids)
                Sessoes[guid] = new Session { GuidSessao = guid };
        }

        public Task<ISession> GetActiveSession(string identificadorUsuario, string rotulos, string identificadorPlataforma)
            => Task.FromResult(Sessoes.Values.FirstOrDefault(s => s.IdentificadorUsuario == identificadorUsuario && s.Rotulos == rotulos));
        public Task<ISession> GetSessionAsync(string id) => Task.FromResult(Sessoes.TryGetValue(id, out var s) ? s : null);
        public Task<ISession> InsertSessionAsync(ISession session) { Sessoes[session.GuidSessao] = session; return Task.FromResult(session); }
        public Task<ISession> UpdateSession(ISession session) { Sessoes[session.GuidSessao] = session; return Task.FromResult(session); }
        public Task DeleteSessionAndMessagesAsync(string sessionId) { Sessoes.Remove(sessionId); Mensagens.RemoveAll(m => m.GuidSessao == sessionId); return Task.CompletedTask; }
        public Task<List<IMessage>> GetSessionMessagesAsync(string sessionId) => Task.FromResult(Mensagens.Where(m => m.GuidSessao == sessionId).ToList());
        public Task<List<IMessage>> GetMessage(string messageId) => Task.FromResult(Mensagens.Where(m => m.GuidMensagem == messageId).ToList());
        public Task<IMessage> InsertMessageAsync(IMessage message) { Mensagens.Add(message); return Task.FromResult(message); }
        public Task<IMessage> UpdateMessageRatingAsync(string id, string sessionId, bool? rating) => Task.FromResult<IMessage>(null);
        public Task<CompletionPrompt> GetUsedDocuments(string sessionId, string messageId) => Task.FromResult<CompletionPrompt>(null);
    }
}
