using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using cloud.zalvivik.izix.model.Settings;
using cloud.zalvivik.Izix.Business.Implementation.Model;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.ChatCompletion;
using cloud.zalvivik.Izix.Business.Factory.KernelFactory;
using cloud.zalvivik.comuns.portable.Enums;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace cloud.zalvivik.Izix.Business.SharedAgentes
{
    /// <summary>
    /// Represents a generic text completion agent that processes conversational completions.
    /// </summary>
    /// <param name="arguments">Object containing all arguments and services needed to execute the agent</param>
    /// <param name="callbackLogger">Callback that will be called when there is an error</param>
    /// <param name="httpClientFactory">Factory for creating HttpClient instances (optional)</param>
    /// <param name="timeout">Timeout for HTTP client requests (optional)</param>
    public class GenericTextOpenAICompletionAgent : GenericTextCompletionAgent
    {
        /// <summary>
        /// The OpenAI settings are read again on every ConstruirKernel call.
        /// </summary>
        protected OpenAISettings ChatSettings { get; }
        /// <summary>
        /// Both optional values are passed on to KernelFactory as they are; null leaves the choice
        /// to that factory.
        /// </summary>
        protected IHttpClientFactory? HttpClientFactory { get; }
        protected TimeSpan? Timeout { get; }
        
        // Construtor default
        public GenericTextOpenAICompletionAgent(OpenAISettings chatSettings, EnumAgentesIA agent, AgentFactoryArguments arguments, Action<string, Exception, string>? callbackLogger = null, IHttpClientFactory? httpClientFactory = null, TimeSpan? timeout = null) 
            : base(arguments, agent, callbackLogger)
        {
            // The settings are only stored here; the kernel is built when ExecutarAgente runs.
            ChatSettings = chatSettings;
            HttpClientFactory = httpClientFactory;
            Timeout = timeout;
        }

        /// <summary>
        /// Método para construir o kernel correto
        /// </summary>
        protected override void ConstruirKernel()
        {
            // Cria o kernel de acordo com as configurações
            var kernelFactory = new KernelFactory(HttpClientFactory, Timeout)
                .AddDebuggingLogging()
                .AddOpenAIChatCompletion(ChatSettings);            // Embeddings, se setado nas configurações, cria, senão deixa vazio
            // Embeddings are registered only when the deployment, endpoint and key are all filled
            // in.
            if (!string.IsNullOrEmpty(ChatSettings.EmbeddingsDeployment) && !string.IsNullOrEmpty(ChatSettings.Endpoint) && !string.IsNullOrEmpty(ChatSettings.Key))
            {
                kernelFactory.AddOpenAIEmbeddings(ChatSettings);
            }

            // Constrói o kernel e o atribui para uso na execução do agente
            Kernel = kernelFactory.Build();
        }        /// <summary>
        /// Monta o chat history com as variáveis, a ação (ou a ação default) e a imagem recebidas, executa o chat completion
        /// e retorna o resultado, se foi sucesso, o motivo da falha e os tokens de input e output.
        /// </summary>
        /// <param name="acao"></param>
        /// <param name="variaveisPrompt"></param>
        /// <param name="imageData"></param>
        /// <returns></returns>
        protected override async Task<(string resultado, bool sucesso, string? motivoFalha, int inputTokens, int outputTokens)> ExecutarLogicaAgente(string? acao = null, Dictionary<string, string>? variaveisPrompt = null, Microsoft.SemanticKernel.ImageContent? imageData = null)
        {
            // These values are what the caller gets back when the call throws or the reply is
            // empty: an empty result, failure and zero tokens.
            string resultado = string.Empty;
            bool sucesso = false;
            string? motivoFalha = null;
            // Tokens 
            int inputTokens = 0, outputTokens = 0;
            
            // Every failure, including a missing ChatHistory or completion service, is turned into
            // a failure result and not thrown.
            try
            {
                // Monta o chat history substituindo as variáveis passadas
                ChatMessageContent? chatMessageContent = null;
                // Each user message gets its own new collection, so text and image go in as
                // separate messages.
                ChatMessageContentItemCollection? chatContent = null;
                
                // Se temos o dicionário e variaveis, processa os placeholders
                if (variaveisPrompt != null && variaveisPrompt.Count > 0)
                {
                    // The system prompt is replaced for the whole instance, so placeholders filled
                    // here stay filled in SystemPromptUtilizado for the audit step.
                    foreach (var kvp in variaveisPrompt)
                    {
                        SystemPromptUtilizado = ProcessPlaceholder(SystemPromptUtilizado, kvp.Key, kvp.Value);
                    }
                                        
                    // The history is rebuilt so the system message holds the replaced text; this
                    // drops any messages added by AntesDeUtilizarSystemPrompt.
                    ChatHistory = new ChatHistory(SystemPromptUtilizado);
                }
                
                // An action given by the caller wins over the default action from the attribute;
                // if neither exists, no user message is sent.
                if (!string.IsNullOrEmpty(acao))
                {
                    chatContent = new ChatMessageContentItemCollection() { new TextContent(acao) };
                    ChatHistory.AddUserMessage(chatContent);
                }
                else
                {
                    // Tenta recuperar ação default, caso o usuario não tenha informado.
                    string? acaoDefault = RecuperarAcaoDefaultAtributo();

                    if (!string.IsNullOrEmpty(acaoDefault))
                    {
                        chatContent = new ChatMessageContentItemCollection() { new TextContent(acaoDefault) };
                        ChatHistory.AddUserMessage(chatContent);
                    }
                }
                
                // Se temos uma imagem, adiciona ao chat
                if (imageData != null)
                {
                    // The image goes as a separate user message after the text.
                    chatContent = new ChatMessageContentItemCollection() { imageData };
                    ChatHistory.AddUserMessage(chatContent);
                }
                
                // A reply with empty content leaves sucesso false and the token counts at zero,
                // even though tokens were used.
                chatMessageContent = await ChatCompletionService.GetChatMessageContentAsync(ChatHistory);

                // The model is stored before the content check, so the audit records it even when
                // the reply is empty.
                ModeloUtilizado = chatMessageContent.ModelId;

                if (!string.IsNullOrEmpty(chatMessageContent.Content))
                {
                    // Tokens are only counted when there is content.
                    resultado = chatMessageContent.Content;
                    (int inTokens, int outTokens) = GetTokens(chatMessageContent);
                    
                    inputTokens = inTokens;
                    outputTokens = outTokens;

                    sucesso = true;
                }
            }
            catch (Exception ex)
            {
                sucesso = false;
                // SharedKey is removed before the arguments are logged; the other fields are kept.
                var parametros = AgentFactoryArguments != null ? JObject.FromObject(AgentFactoryArguments) : null;
                parametros?.Remove("SharedKey");
                // The failure reason holds the full exception text.
                motivoFalha = $"Erro ao executar agente, parâmetros: {parametros?.ToString(Formatting.None) ?? "null"}, erro: {ex.ToString()}";

                if (CallbackLogger != null)
                {
                    // The base class name is used as the log source.
                    CallbackLogger($"{nameof(GenericTextCompletionAgent)}", ex, motivoFalha);
                }
            }

            return (resultado, sucesso, motivoFalha, inputTokens, outputTokens);
        }

        /// <summary>
        /// Determina a quantidade de tokens utilizados na chamada de chat.
        /// O retorno guarda primeiro INPUT, depois OUTPUT.
        /// Se não encontrar os tokens, retorna zero para ambos e avisa pelo callback.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public (int, int) GetTokens(ChatMessageContent result)
        {
            // These are only returned when the usage is missing or reading it throws, so that path
            // gives (0, 0).
            int? firstValue = 0;
            int? secondValue = 0;
            
            try
            {
                // Usage is only read when the metadata key "Usage" holds an OpenAI ChatTokenUsage;
                // other connectors fall to the warning branch.
                if (result != null && result.Metadata != null && result.Metadata.ContainsKey("Usage") && result.Metadata["Usage"] is OpenAI.Chat.ChatTokenUsage)
                {     
                    OpenAI.Chat.ChatTokenUsage tokenUsage = (OpenAI.Chat.ChatTokenUsage)result.Metadata["Usage"];
                    
                    // Input comes first, then output; callers depend on this order.
                    return (tokenUsage.InputTokenCount, tokenUsage.OutputTokenCount);
                }
                else
                {
                    if (CallbackLogger != null)
                    {
                        // The exception passed is null because this is a warning, not a thrown
                        // error. The full result is serialized into the message.
                        CallbackLogger($"IzixService.GetTokens", null, $"Erro ao determinar tokens usados, result: {JsonConvert.SerializeObject(result)}");
                    }
                }
            }
            catch (Exception ex)
            {
                if (CallbackLogger != null)
                {
                    CallbackLogger($"IzixService.GetTokens", ex, $"Erro ao determinar tokens usados");
                }
            }

            return (firstValue.Value, secondValue.Value);
        }
    }
}
