/*
 * Answers one user prompt inside a stored session and records the exchange. GetChatCompletionAsync
 * loads the session's messages and fills the caller's arguments object. MontaAgentInvokerService
 * then builds a fresh kernel and either a single agent or an orchestration from the settings, and
 * the resulting invoker produces the answer. For orchestrations, a callback collects token counts
 * and the function-calling flag into instance fields that each call resets first; these are then
 * copied onto the result. The method picks one of three outcomes (detected topics, a fixed
 * no-documents reply, or the normal answer) and saves messages through
 * AddPromptCompletionMessagesAsync, which also adds their tokens to the session totals.
 */
using cloud.zalvivik.Izix.Business.Implementation.Model;
using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.Izix.Business.SharedAgentes;
using cloud.zalvivik.Izix.Business.Factory.KernelFactory;
using cloud.zalvivik.Izix.Business.Memory;
using cloud.zalvivik.Izix.Business.Memory.Model;
using cloud.zalvivik.izix.model.Model;
using cloud.zalvivik.izix.model.Settings;
using Microsoft.Extensions.Logging;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.Agents;
using Microsoft.SemanticKernel.Agents.Orchestration;
using Microsoft.SemanticKernel.ChatCompletion;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

namespace cloud.zalvivik.Izix.Business.Implementation
{
    /// <summary>
    /// Generic over the arguments type so a factory receives its own subclass of
    /// AgentFactoryArguments; the orchestration counters below live on the instance and are reset
    /// at the start of every call.
    /// </summary>
    public class AgentChatService<T> where T : AgentFactoryArguments
    {
        private readonly ISessionManagerService _sessionManagerService;
        private readonly ILogger _logger;
        private readonly IMemoryManager _memoryManager;
        private readonly ChatServiceSettings<T> _settings;
        /// <summary>
        /// This field and the two below accumulate what the orchestration callback reports during
        /// one call; they are read back only when IsOrchestrationFactoryFilled is true.
        /// </summary>
        private int _tokensInputOrquestracao = 0;
        private int _tokensOutputOrquestracao = 0;
        private bool _realizouFunctionCallingOrquestracao = false;

        /// <summary>
        /// Readiness depends only on the session manager having finished its initialization.
        /// </summary>
        public bool IsReady => _sessionManagerService.IsInitialized;

        public string Status
        {
            get
            {
                // Returns "ready" once the session manager is initialized; otherwise it returns a
                // comma-joined list of pending services, which holds the single session manager
                // entry.
                if (_sessionManagerService.IsInitialized)
                {
                    return "ready";
                }

                // Mount a status with multiple services status combined
                var statuses = new List<string>();
                if (!_sessionManagerService.IsInitialized) statuses.Add("CosmosDBService: initializing");

                return string.Join(",", statuses);
            }
        }

        /// <summary>
        /// Copies the often used services out of the settings; the settings object itself is kept
        /// for the factories, the OpenAI settings and the orchestration flag.
        /// </summary>
        public AgentChatService(ChatServiceSettings<T> chatServiceSettings)
        {
            _settings = chatServiceSettings;
            _sessionManagerService = chatServiceSettings.SessionManagerService;
            _logger = chatServiceSettings.Logger;
            _memoryManager = chatServiceSettings.MemoryManager;
        }

        /// <summary>
        /// Generates a completion for the user prompt within the given session.
        /// </summary>
        /// <param name="promptOptions">The prompt options, including session and user prompt.</param>
        /// <param name="agentFactoryArguments">The arguments used to build the agent or orchestration.</param>
        public async Task<Completion> GetChatCompletionAsync(PromptOptions promptOptions, T agentFactoryArguments)
        {
            try
            {
                // Reset on every call so counts from an earlier orchestration run are not added to
                // this one.
                _tokensInputOrquestracao = 0;
                _tokensOutputOrquestracao = 0;
                _realizouFunctionCallingOrquestracao = false;

                var sessionId = promptOptions.SessionId;
                var userPrompt = promptOptions.UserPrompt;
                // Captured before any work so the stored message records when the user asked,
                // separate from the reply time set later.
                var startTime = DateTime.UtcNow;

                // Validate request parameters
                if (sessionId == null)
                {
                    // These throws happen inside the try, so the caller never sees the
                    // ArgumentNullException: it is logged and turned into the generic error
                    // completion in the catch below.
                    throw new ArgumentNullException(nameof(promptOptions.SessionId), "SessionId cannot be null.");
                }

                if (userPrompt == null)
                {
                    throw new ArgumentNullException(nameof(promptOptions.UserPrompt), "UserPrompt cannot be null.");
                }

                if (agentFactoryArguments == null)
                {
                    throw new ArgumentNullException(nameof(agentFactoryArguments), "AgentFactoryArguments cannot be null.");
                }

                // History is read before the new prompt is stored, so it holds only earlier
                // messages; the same list goes into the arguments and to the invoker.
                var messages = await _sessionManagerService.GetSessionMessagesAsync(sessionId);

                // The factories read the session id, prompt, history and session manager from
                // these arguments, so they must be set before MontaAgentInvokerService runs.
                agentFactoryArguments.GuidSessao = sessionId;
                agentFactoryArguments.PromptUsuario = userPrompt;
                agentFactoryArguments.Mensagens = messages;
                agentFactoryArguments.SessionManagerService = _sessionManagerService;

                var agentInvokeService = await MontaAgentInvokerService(agentFactoryArguments, messages);
                RespostaIA result = await agentInvokeService.GetResponse(userPrompt, messages, promptOptions);

                // An orchestration result carries only text, so the totals gathered by the
                // callback become its token counts and function-calling flag; single-agent results
                // already carry these from the invoker.
                if (_settings.IsOrchestrationFactoryFilled)
                {
                    result.TokensPromptUsuario = _tokensInputOrquestracao;
                    result.TokensResposta = _tokensOutputOrquestracao;
                    result.IsFunctionCalling = _realizouFunctionCallingOrquestracao;
                }

                // Everything in the system prompt from the first "Document name:" marker to the
                // end, or an empty string when the marker is absent.
                var documentosUsados = GetUsedDocuments(result.SystemPrompt);

                var mensagem = new Memory.Model.Message
                {
                    GuidMensagem = Guid.NewGuid().ToString(),
                    InputUsuario = userPrompt,
                    RespostaIzix = result.Resposta,
                    InputTokens = result.TokensPromptUsuario,
                    OutputTokens = result.TokensResposta,
                    Avaliacao = null,
                    DataHoraUsuarioUTC = startTime,
                    DataHoraIzixUTC = DateTime.UtcNow,
                    GuidSessao = sessionId,
                    UtilizouRag = true,
                    DocumentosUtilizados = documentosUsados,
                    FunctionCalling = result.IsFunctionCalling,
                };

                // Detecção de tópicos quando não há filtros específicos E FunctionCalling não foi usado
                if (promptOptions.Filtro == null && !result.IsFunctionCalling)
                {
                    // Topic detection runs only when the caller supplied at least one tag; with a
                    // null or empty dictionary the flow continues to the checks below.
                    if (agentFactoryArguments.TagsDisponiveis != null && agentFactoryArguments.TagsDisponiveis.Count > 0)
                    {
                        // The answer just produced is stored as type 2 before topics are detected;
                        // the returned completion then carries only the topics, with no Text or
                        // Id.
                        mensagem.TipoMensagemIzix = 2;
                        await AddPromptCompletionMessagesAsync(sessionId, mensagem);
                        // A clone is passed so the topic agent works on its own copy of the kernel
                        // built for this call.
                        var kernelClone = agentFactoryArguments.Kernel.Clone();

                        var agentTopicos = new AgentDeterminaTopicos();
                        var (topicosDetectados, tokensInput, tokensOutput) = await agentTopicos.DeterminaTopicosRelacionados(kernelClone, agentFactoryArguments.TagsDisponiveis, userPrompt, _sessionManagerService, agentFactoryArguments.Produto, agentFactoryArguments.IdentificadorUsuario, null);
                        return new Completion
                        {
                            TopicosDetectados = true,
                            Topicos = topicosDetectados
                        };
                    }
                }

                // Filtro informado sem documentos encontrados: retorna mensagem padrão
                if (promptOptions.Filtro != null && !result.IsFunctionCalling && string.IsNullOrEmpty(documentosUsados) && !_settings.IsOrchestrationFactoryFilled)
                {
                    // Reached only when a filter was given, no function was called, no document
                    // marker was found and a single agent answered; the model's answer is still
                    // saved as type 2 first.
                    mensagem.TipoMensagemIzix = 2;
                    await AddPromptCompletionMessagesAsync(sessionId, mensagem);

                    // A second message of type 1 holds the fixed reply; its id, not the first
                    // message's, is returned to the caller.
                    mensagem = new Memory.Model.Message
                    {
                        GuidMensagem = Guid.NewGuid().ToString(),
                        InputUsuario = userPrompt,
                        RespostaIzix = "Nenhuma documentação relevante encontrada!",
                        InputTokens = 0,
                        OutputTokens = 0,
                        Avaliacao = null,
                        DataHoraUsuarioUTC = startTime,
                        DataHoraIzixUTC = DateTime.UtcNow,
                        GuidSessao = sessionId,
                        UtilizouRag = false,
                        DocumentosUtilizados = documentosUsados,
                        FunctionCalling = result.IsFunctionCalling,
                        TipoMensagemIzix = 1
                    };
                    // It has zero tokens, so only the first message adds to the session totals.
                    await AddPromptCompletionMessagesAsync(sessionId, mensagem);

                    return new Completion
                    {
                        Text = "Nenhuma documentação relevante encontrada!",
                        Id = mensagem.GuidMensagem,
                        UtilizouFunctionCalling = result.IsFunctionCalling
                    };
                }

                // Resposta normal do chat (inclui FunctionCalling realizado)
                await AddPromptCompletionMessagesAsync(sessionId, mensagem);

                // Normal path: the answer is stored as one message and its generated id lets the
                // caller refer to that message later.
                return new Completion
                {
                    Text = result.Resposta,
                    Id = mensagem.GuidMensagem,
                    UtilizouFunctionCalling = result.IsFunctionCalling
                };
            }
            catch (Exception ex)
            {
                // Any failure, including the argument checks and storage errors, is logged with
                // the session id and prompt; the caller receives a completion with only this Text
                // set and no Id.
                _logger.LogError(ex, $"Error getting completion in session {promptOptions.SessionId} for user prompt [{promptOptions.UserPrompt}].");
                return new Completion { Text = "Could not generate a completion due to an internal error." };
            }
        }

        /// <summary>
        /// Builds a new kernel on every call with chat and embedding services from the same OpenAI
        /// settings, plus console and debug logging only while a debugger is attached. The agent
        /// factory wins when both factories are set.
        /// </summary>
        private async Task<AgentInvokerService<T>> MontaAgentInvokerService(T agentFactoryArguments, List<IMessage> mensagens)
        {
            var kernel = new KernelFactory()
                .AddDebuggingLogging()
                .AddOpenAIChatCompletion(_settings.OpenAISettings)
                .AddOpenAIEmbeddings(_settings.OpenAISettings)
                .Build();

            // Stored on the arguments so the factory and the later topic detection work with this
            // same kernel.
            agentFactoryArguments.Kernel = kernel;

            if (_settings.IsAgentFactoryFilled)
            {
                Agent agent = await _settings.AgentFactory.CreateAgent(kernel, agentFactoryArguments);
                return new AgentInvokerService<T>(_settings, agent);
            }

            if (_settings.IsOrchestrationFactoryFilled)
            {
                // The callback runs for each response the orchestration produces and adds its
                // usage to the per-call counters.
                var orchestration = await _settings.AgentOrchestrationFactory.CreateOrchestration(
                    kernel,
                    agentFactoryArguments,
                    async (response) =>
                    {
                        // The usage is read from the "Usage" metadata entry; a response without
                        // it adds no tokens.
                        object? usage = null;
                        response.Metadata?.TryGetValue("Usage", out usage);
                        // A value that is not an OpenAI ChatTokenUsage becomes null here too, so
                        // the counters below add zero for it.
                        var chatUsage = usage as OpenAI.Chat.ChatTokenUsage;
                        // A trace of each agent turn, written only under a debugger.
                        if (Debugger.IsAttached)
                        {
                            System.Console.WriteLine(
                            $"# {response.Role} - {response.AuthorName} - Tokens Input Usados: {chatUsage?.InputTokenCount}" +
                            $" - Tokens Output Usados: {chatUsage?.OutputTokenCount}: {response.Content}");
                        }
                        _tokensInputOrquestracao += chatUsage?.InputTokenCount ?? 0;
                        _tokensOutputOrquestracao += chatUsage?.OutputTokenCount ?? 0;
                        // Once set, the flag stays true for the rest of the call even if later
                        // responses make no tool calls.
                        if (ChatMessageContentHelper.FunctionCallingUsed(response))
                        {
                            _realizouFunctionCallingOrquestracao = true;
                        }
                    }
                );
                return new AgentInvokerService<T>(_settings, orchestration);
            }

            // Thrown inside GetChatCompletionAsync's try, so a misconfigured settings object
            // yields the generic error completion.
            throw new InvalidOperationException("Neither AgentFactory nor AgentOrchestrationFactory is set in ChatServiceSettings.");
        }

        /// <summary>
        /// Add a prompt and a completion to the history.
        /// </summary>
        /// <param name="sessionId">The session ID.</param>
        /// <param name="message">The message holding the user prompt and the completion.</param>
        private async Task AddPromptCompletionMessagesAsync(string sessionId, Memory.Model.Message message)
        {
            // The session is read, its totals are raised by this message's tokens, the message is
            // inserted and the session is written back. Example: a session at 100 input and 40
            // output tokens, given a message with 25 and 10, is saved as 125 and 50.
            var session = await _sessionManagerService.GetSessionAsync(sessionId);
            session.TotalInputTokens += message.InputTokens;
            session.TotalOutputTokens += message.OutputTokens;
            await _sessionManagerService.InsertMessageAsync(message);
            await _sessionManagerService.UpdateSession(session);
        }

        /// <summary>
        /// Por hora, é uma função para somente mostrar quais arquivos foram utilizados.
        /// </summary>
        /// <param name="mensagemDeSystemPrompt"></param>
        /// <returns></returns>
        private string GetUsedDocuments(string mensagemDeSystemPrompt)
        {
            // Example: for "Use these. Document name: a.pdf ... Document name: b.pdf ...", the
            // result starts at the first marker and keeps the rest of the text, both names
            // included.
            var indiceDocumentName = mensagemDeSystemPrompt.IndexOf("Document name:");
            if (indiceDocumentName == -1)
            {
                return string.Empty;
            }
            return mensagemDeSystemPrompt.Substring(indiceDocumentName);
        }
    }
}
