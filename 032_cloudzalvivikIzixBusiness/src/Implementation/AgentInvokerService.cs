/*
 * Turns a user prompt into a RespostaIA through either one agent or an agent orchestration, the
 * choice fixed by the constructor that built the instance. GetResponse recalls stored memories
 * when a filter is set, builds the chat history from the system prompt, memories, prior messages
 * and the new prompt, and dispatches through GetAgentResponse. The single-agent path can narrow
 * the kernel's functions with a ContextualFunctionProvider, then sums token usage and detects
 * function calls over the messages the agent added. The orchestration path runs in a fresh
 * in-process runtime and returns only the text. ChatMessageContentHelper decides what counts as
 * function calling for both paths.
 */
using cloud.zalvivik.Izix.Business.Implementation.Model;
using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.Izix.Business.Memory;
using cloud.zalvivik.Izix.Business.Memory.Model;
using cloud.zalvivik.izix.model.Interfaces;
using cloud.zalvivik.izix.model.Settings;
using cloud.zalvivik.izix.model.Model;
using Azure;
using Microsoft.Extensions.AI;
using Microsoft.Extensions.Logging;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.Agents;
using Microsoft.SemanticKernel.Agents.Orchestration;
using Microsoft.SemanticKernel.Agents.Runtime.InProcess;
using Microsoft.SemanticKernel.ChatCompletion;
using Microsoft.SemanticKernel.Connectors.OpenAI;
using Microsoft.SemanticKernel.Connectors.InMemory;
using Microsoft.SemanticKernel.Embeddings;
using Microsoft.SemanticKernel.Connectors.AzureOpenAI;
using Microsoft.SemanticKernel.Functions;
using Newtonsoft.Json;
using OpenAI.Chat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SkChatMessageContent = Microsoft.SemanticKernel.ChatMessageContent;

namespace cloud.zalvivik.Izix.Business.Implementation
{
    /// <summary>
    /// Generalizado para o agente padrão e para orquestrações.
    /// ChatMessageContent é o item de retorno da chamada a GetAgentResponse
    /// que é compartilhado por todos os tipos de agentes definidos.
    /// 
    /// </summary>
    internal sealed class AgentInvokerService<T> where T : AgentFactoryArguments
    {
        private readonly ISystemPromptService _systemPromptService;
        private readonly OpenAISettings _openAiSettings;
        private readonly CognitiveSearchSettings _cognitiveSearchSettings;
        private readonly IMemoryManager _memoryManager;
        private readonly ILogger _logger;
        /// <summary>
        /// When true, the single-agent path hands the kernel's functions to a per-thread selector
        /// and empties the kernel's plugins.
        /// </summary>
        private readonly bool _useFunctionCallingTokenOptimization;
        /// <summary>
        /// Only one of _agent and _agentOrchestration is set, matching _isUsingAgentOrchestration;
        /// the other stays null, hence the ! on later uses.
        /// </summary>
        private readonly Agent? _agent;
        private readonly AgentOrchestration<ChatHistory, string>? _agentOrchestration;
        private readonly bool _isUsingAgentOrchestration;

        /// <summary>
        /// Single-agent mode: the orchestration field stays null.
        /// </summary>
        public AgentInvokerService(ChatServiceSettings<T> chatSettings, Agent agent)
        {
            _systemPromptService = chatSettings.SystemPromptService;
            _openAiSettings = chatSettings.OpenAISettings;
            _memoryManager = chatSettings.MemoryManager;
            _logger = chatSettings.Logger;
            _cognitiveSearchSettings = chatSettings.CognitiveSearchSettings;
            _useFunctionCallingTokenOptimization = chatSettings.UseFunctionCallingTokenOptimization;
            _agent = agent;
            _isUsingAgentOrchestration = false;
        }

        /// <summary>
        /// Orchestration mode: the agent field stays null.
        /// </summary>
        public AgentInvokerService(ChatServiceSettings<T> chatSettings, AgentOrchestration<ChatHistory, string> orchestration)
        {
            _systemPromptService = chatSettings.SystemPromptService;
            _openAiSettings = chatSettings.OpenAISettings;
            _memoryManager = chatSettings.MemoryManager;
            _logger = chatSettings.Logger;
            _cognitiveSearchSettings = chatSettings.CognitiveSearchSettings;
            _useFunctionCallingTokenOptimization = chatSettings.UseFunctionCallingTokenOptimization;
            _agentOrchestration = orchestration;
            _isUsingAgentOrchestration = true;
        }

        public async Task<RespostaIA> GetResponse(
            string userPrompt,
            List<IMessage> messageHistory,
            PromptOptions promptOptions,
            CancellationToken cancellationToken = default)
        {
            // Without a filter RecallAsync is not called, so memories stays null and no recalled
            // documents enter the chat history.
            TextEmbeddingObjectMemorySkill memorySkill = new TextEmbeddingObjectMemorySkill(_memoryManager, _logger, promptOptions);
            var memories = null as string;

            if (promptOptions.Filtro != null)
            {
                // The relevance threshold comes from the prompt options; the result is read below
                // as a JSON array of strings.
                memories = await memorySkill.RecallAsync(
                    userPrompt,
                    promptOptions.PercentualRelevancia,
                    _cognitiveSearchSettings,
                    default);
            }

            // The null-conditional keeps the embedding null in the response when none was
            // recorded.
            var userPromptEmbedding = memorySkill.LastInputTextEmbedding?.ToArray();

            var memoryCollection = new List<string>();

            // extract serch results and append to deserialized memory list.
            if (!string.IsNullOrEmpty(memories))
            {
                // Replaces the empty list; for example ["a","b"] gives two memory entries for the
                // builder.
                memoryCollection = JsonConvert.DeserializeObject<List<string>>(memories);
            }

            // A system prompt in the options overrides the stored one named by
            // ChatCompletionPromptName.
            var systemPrompt = promptOptions.SystemPrompt ?? await _systemPromptService.GetPrompt(_openAiSettings.ChatCompletionPromptName);

            // Maps every registered model key to its type for the chat builder.
            var modelToTypeMap = ModelRegistry.Models.ToDictionary(m => m.Key, m => m.Value.Type);

            var chatHistory = new ChatBuilder(_openAiSettings, modelToTypeMap)
                .WithSystemPrompt(systemPrompt)
                .WithMemories(memoryCollection)
                .WithMessageHistory(messageHistory)
                .Build();
            // The new prompt is appended last, after the earlier history, so it is the turn the
            // agent answers.
            chatHistory.AddUserMessage(userPrompt);

            var retorno = await GetAgentResponse(chatHistory, cancellationToken);
            // The first history entry is taken as the system prompt; AgentChatService searches
            // this text for document names.
            retorno.SystemPrompt = chatHistory[0].Content!;
            retorno.PromptUsuario = userPrompt;
            retorno.EmbbedingsPromptUsuario = userPromptEmbedding;

            return retorno;
        }

        private async Task<RespostaIA> GetAgentResponse(
             ChatHistory chatHistory,
             CancellationToken cancellationToken)
        {
            if (_isUsingAgentOrchestration)
            {
                return await ObtemRespostaDeOrquestracao(chatHistory, cancellationToken);
            }

            return await ObtemRespostaDeAgente(chatHistory, cancellationToken);
        }

        private async Task<RespostaIA> ObtemRespostaDeOrquestracao(ChatHistory chatHistory, CancellationToken cancellationToken)
        {
            // Declared outside the try so the finally block can dispose it even if StartAsync or
            // the invocation throws.
            InProcessRuntime? runtime = null;

            try
            {
                // Create and start the runtime
                runtime = new InProcessRuntime();
                await runtime.StartAsync();

                // Invoke the orchestration with the team input
                var orchestrationResult = await _agentOrchestration!.InvokeAsync(chatHistory, runtime, cancellationToken);

                // Obtain the final result from the orchestration with a timeout
                var resposta = new RespostaIA
                {
                    Resposta = await orchestrationResult.GetValueAsync(TimeSpan.FromSeconds(30), cancellationToken)
                };
                // Only the text is set here; AgentChatService fills tokens and function calling
                // from its callback counters. The wait for the value is capped at 30 seconds and
                // throws after that.
                return resposta;
            }
            finally
            {
                if (runtime != null)
                {
                    await runtime.DisposeAsync();
                }
            }
        }

        private async Task<RespostaIA> ObtemRespostaDeAgente(ChatHistory chatHistory, CancellationToken cancellationToken)
        {
            // A fresh, empty thread for every call; the full history is passed in the invocation
            // instead.
            var thread = new ChatHistoryAgentThread();

            if (_useFunctionCallingTokenOptimization)
            {
                // Every function of every kernel plugin is flattened into one list for the
                // provider, which then removes the plugins from the kernel.
                AddContextualFunctionProvider(thread, _agent!.Kernel.Plugins.SelectMany(plugin => plugin.ToList()).ToList());
            }

            var retorno = new RespostaIA();
            // All responses are collected; only the last one's content becomes the answer, or an
            // empty string when there is none.
            var responses = await _agent!.InvokeAsync(chatHistory, thread: thread, options: null, cancellationToken).ToListAsync(cancellationToken);
            // Keeps only the messages the thread gained during this call by excluding those
            // already in the input history; token usage and function calling are measured on
            // these.
            var novasMensagens = await thread.GetMessagesAsync().Where(m => !chatHistory.Contains(m)).ToListAsync();
            var finalResponseItem = responses.LastOrDefault();
            var finalResponse = finalResponseItem?.Message;
            retorno.Resposta = finalResponse?.Content ?? "";
            var allTokensUsed = ParseTokenCounts(novasMensagens);
            if (allTokensUsed != null)
            {
                // Entries without usage are null and skipped; for example usages of 500/20 and
                // 700/35 give 1200 input and 55 output tokens.
                retorno.TokensResposta = allTokensUsed.Where(t => t != null).Sum(t => t!.OutputTokenCount);
                retorno.TokensPromptUsuario = allTokensUsed.Where(t => t != null).Sum(t => t!.InputTokenCount);
            }
            // FunctionCalling detection: check if any message in the conversation history used FunctionCalling
            if (novasMensagens.Any(ChatMessageContentHelper.FunctionCallingUsed))
            {
                // One qualifying message is enough to mark the whole answer as function calling.
                retorno.IsFunctionCalling = true;
            }
            return retorno;
        }

        static List<ChatTokenUsage?> ParseTokenCounts(List<SkChatMessageContent> chatMessagesContent)
        {
            // One entry per message, null where "Usage" is missing or is not a ChatTokenUsage, so
            // the list length matches the input.
            List<ChatTokenUsage?> allTokensCount = [];

            foreach (var chatMessageContent in chatMessagesContent)
            {
                object? usage = null;
                chatMessageContent.Metadata?.TryGetValue("Usage", out usage);
                allTokensCount.Add(usage as ChatTokenUsage);
            }
            return allTokensCount;
        }

        private void AddContextualFunctionProvider(AgentThread thread, IEnumerable<AIFunction> functions)
        {
            // The store embeds function descriptions with the kernel's embedding generator;
            // GetRequiredService throws if the kernel has none registered.
            var inMemoryStore = new InMemoryVectorStore(new() { EmbeddingGenerator = _agent!.Kernel.GetRequiredService<IEmbeddingGenerator<string, Embedding<float>>>() });

            // 1536 has to agree with the vector size of the configured embedding deployment; at
            // most 10 functions, chosen by relevance to the messages, are offered per turn.
            var provider = new ContextualFunctionProvider(
                vectorStore: inMemoryStore,
                vectorDimensions: 1536,
                functions: functions,
                maxNumberOfFunctions: 10,
                loggerFactory: null,
                options: null,
                collectionName: "functions");

            // Registered on this thread only, so the selection affects just this invocation.
            thread.AIContextProviders.Add(provider);
            // As the kernel.Plugins are comming exactly the same as the provided functions, the
            // consumption of tokens can be too high. Currently the ContextualFunctionProvider
            // is not supporting kelnel function filtering, resulting in no consistent
            // solution until present day. Then clear the plugins from kernel to show only functions
            // based on message content.
            _agent!.Kernel.Plugins.Clear();
        }
    }

    /// <summary>
    /// Helper class for working with ChatMessageContent in AgentChat scenarios.
    /// </summary>
    internal static class ChatMessageContentHelper
    {
        /// <summary>
        /// Determines if FunctionCalling was used in the response.
        /// Checks for ChatToolCall in OpenAI responses.
        /// </summary>
        /// <param name="response">The chat message response to check.</param>
        /// <returns>True if FunctionCalling was used, false otherwise.</returns>
        internal static bool FunctionCallingUsed(SkChatMessageContent response)
        {
            // Check if it's an OpenAI response with tool calls
            if (response is Microsoft.SemanticKernel.Connectors.OpenAI.OpenAIChatMessageContent openAiResponse)
            {
                // availableHadoffs or Termination is also hadled by OpenAi as FunctionCallings.
                // Skip this checking.
                return openAiResponse.ToolCalls.Count > 0 &&
                       openAiResponse.ToolCalls.Any(t => !t.FunctionName.StartsWith("HandoffPlugin"));
            }

            // Message types other than OpenAIChatMessageContent never count as function calling.
            return false;
        }
    }
}
