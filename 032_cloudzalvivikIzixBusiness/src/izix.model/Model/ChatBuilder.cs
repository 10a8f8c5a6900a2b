using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using cloud.zalvivik.izix.model.Settings;
using cloud.zalvivik.Izix.Business.Interface;
using Microsoft.SemanticKernel.ChatCompletion;

namespace cloud.zalvivik.izix.model.Model
{
    /// <summary>
    /// Builds the chat history of a request: the system prompt with the recalled documents as its
    /// first message, then the earlier turns of the session, kept within the token budgets of
    /// the settings (zero means no limit).
    /// </summary>
    public class ChatBuilder
    {
        private readonly OpenAISettings _settings;
        private readonly Dictionary<string, string> _modelToTypeMap;
        private string _systemPrompt = string.Empty;
        private List<string> _memories = new List<string>();
        private List<IMessage> _messages = new List<IMessage>();

        public ChatBuilder(OpenAISettings settings, Dictionary<string, string> modelToTypeMap)
        {
            _settings = settings ?? throw new ArgumentNullException(nameof(settings));
            _modelToTypeMap = modelToTypeMap ?? new Dictionary<string, string>();
        }

        public ChatBuilder WithSystemPrompt(string systemPrompt)
        {
            _systemPrompt = systemPrompt ?? string.Empty;
            return this;
        }

        public ChatBuilder WithMemories(List<string> memories)
        {
            _memories = memories ?? new List<string>();
            return this;
        }

        public ChatBuilder WithMessageHistory(List<IMessage> messages)
        {
            _messages = messages ?? new List<IMessage>();
            return this;
        }

        public ChatHistory Build()
        {
            var optimization = _settings.PromptOptimization ?? new PromptOptimizationSettings();

            var system = new StringBuilder(Limita(_systemPrompt, optimization.SystemMaxTokens));
            int tokensMemoria = 0;
            foreach (var memory in _memories.Where(m => !string.IsNullOrEmpty(m)))
            {
                int tokens = ContaTokens(memory);
                if (optimization.MemoryMaxTokens > 0 && tokensMemoria + tokens > optimization.MemoryMaxTokens)
                    break;
                tokensMemoria += tokens;
                system.Append("\n\n").Append(memory);
            }

            var chatHistory = new ChatHistory(system.ToString());

            // The most recent turns are kept first; type 2 records are auxiliary agent calls, not turns.
            var turnos = new List<IMessage>();
            int tokensMensagens = 0;
            foreach (var message in _messages.Where(m => m.TipoMensagemIzix != 2).OrderByDescending(m => m.DataHoraUsuarioUTC))
            {
                int tokens = ContaTokens(message.InputUsuario) + ContaTokens(message.RespostaIzix);
                if (optimization.MessagesMaxTokens > 0 && tokensMensagens + tokens > optimization.MessagesMaxTokens)
                    break;
                tokensMensagens += tokens;
                turnos.Insert(0, message);
            }

            foreach (var message in turnos)
            {
                chatHistory.AddUserMessage(message.InputUsuario ?? string.Empty);
                chatHistory.AddAssistantMessage(message.RespostaIzix ?? string.Empty);
            }

            return chatHistory;
        }

        /// <summary>
        /// Estimated token count: about four characters per token for the o200k/cl100k tokenizers.
        /// </summary>
        private int ContaTokens(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return 0;
            _modelToTypeMap.TryGetValue(_settings.CompletionsDeployment ?? string.Empty, out var tipo);
            double caracteresPorToken = tipo == "cl100k_base" ? 3.5 : 4.0;
            return (int)Math.Ceiling(texto.Length / caracteresPorToken);
        }

        private string Limita(string texto, int maxTokens)
        {
            if (maxTokens <= 0 || ContaTokens(texto) <= maxTokens)
                return texto;
            return texto.Substring(0, Math.Min(texto.Length, maxTokens * 4));
        }
    }
}
