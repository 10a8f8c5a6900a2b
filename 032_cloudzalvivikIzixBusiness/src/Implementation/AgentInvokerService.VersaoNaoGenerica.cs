/*
 * Builds a chat history from a system prompt, recalled memories, earlier messages and the new user
 * prompt, then gets an answer from either a single agent or an agent orchestration. GetResponse
 * first recalls memories for the prompt and keeps the prompt's embedding. It then assembles the
 * history through ChatBuilder and hands it to GetAgentResponse, which picks the path by a flag
 * fixed at construction. The single-agent path also reads token counts from the reply's metadata,
 * while the orchestration path returns only the text. The result is tagged with the user prompt
 * and its embedding before it is returned.
 */
using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.Izix.Business.Memory;
using cloud.zalvivik.Izix.Business.Memory.Model;
using cloud.zalvivik.izix.model.Helpers;
using cloud.zalvivik.izix.model.Interfaces;
using cloud.zalvivik.izix.model.Model;
using cloud.zalvivik.izix.model.Settings;
using Microsoft.Extensions.Logging;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.Agents;
using Microsoft.SemanticKernel.Agents.Orchestration;
using Microsoft.SemanticKernel.Agents.Runtime.InProcess;
using Microsoft.SemanticKernel.ChatCompletion;
using Newtonsoft.Json;
using OpenAI.Chat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace cloud.zalvivik.Izix.Business.Implementation;

/// <summary>
/// Provides the ability to invoke an <see cref="Agent"/>
/// </summary>
internal sealed class AgentInvokerService
{
    private readonly ISystemPromptService _systemPromptService;
    private readonly OpenAISettings _openAiSettings;
    private readonly CognitiveSearchSettings _cognitiveSearchSettings;
    private readonly IMemoryManager _memoryManager;
    private readonly ILogger _logger;
    private readonly Agent _agent;
    /// <summary>
    /// Set to true only by the orchestration constructor. It decides whether _agent or
    /// _agentOrchestration is used, and the unused one stays null.
    /// </summary>
    private readonly bool _isUsingAgentOrchestration;
    private readonly AgentOrchestration<ChatHistory, string> _agentOrchestration;

    /// <summary>
    /// Single-agent constructor: _agentOrchestration is left null, so responses come from
    /// ObtemRespostaDeAgente.
    /// </summary>
    public AgentInvokerService(
        ISystemPromptService systemPromptService,
        OpenAISettings openAiSettings,
        CognitiveSearchSettings cognitiveSearchSettings,
        IMemoryManager memoryManager,
        ILogger logger,        
        Agent agent)
    {
        _systemPromptService = systemPromptService;
        _openAiSettings = openAiSettings;
        _memoryManager = memoryManager;
        _logger = logger;
        _cognitiveSearchSettings = cognitiveSearchSettings;
        _agent = agent;

        _isUsingAgentOrchestration = false;
    }

    /// <summary>
    /// Orchestration constructor: _agent is left null, so responses come from
    /// ObtemRespostaDeOrquestracao.
    /// </summary>
    public AgentInvokerService(
        ISystemPromptService systemPromptService,
        OpenAISettings openAiSettings,
        CognitiveSearchSettings cognitiveSearchSettings,
        IMemoryManager memoryManager,
        ILogger logger,
        AgentOrchestration<ChatHistory, string> orchestration)
    {
        _systemPromptService = systemPromptService;
        _openAiSettings = openAiSettings;
        _memoryManager = memoryManager;
        _logger = logger;
        _cognitiveSearchSettings = cognitiveSearchSettings;
        _agentOrchestration = orchestration;

        _isUsingAgentOrchestration = true;
    }

    public async Task<RespostaIA> GetResponse(string userPrompt, List<Message> messageHistory, PromptOptions promptOptions, CancellationToken cancellationToken = default)
    {
        var memorySkill = new TextEmbeddingObjectMemorySkill(_memoryManager, _logger, promptOptions);

        // The recalled text is parsed below as a JSON array of strings. A null or empty result
        // leaves memoryCollection as an empty list.
        string memories = await memorySkill.RecallAsync(userPrompt, promptOptions.PercentualRelevancia, _cognitiveSearchSettings, default);
        var inputTextEmbeddingMemory = memorySkill.LastInputTextEmbedding;

        // Null when the skill holds no input embedding, and EmbbedingsPromptUsuario on the result
        // is then null too.
        float[]? userPromptEmbedding = inputTextEmbeddingMemory?.ToArray();

        List<string> memoryCollection = new();

        if (!String.IsNullOrEmpty(memories))
        {
            memoryCollection = JsonConvert.DeserializeObject<List<string>>(memories);
        }

        // A system prompt given in the options wins. The named prompt is fetched from the service
        // only when that option is null.
        string systemPrompt = promptOptions.SystemPrompt ?? await _systemPromptService.GetPrompt(_openAiSettings.ChatCompletionPromptName);

        var modelsTypes = ModelRegistry.Models.ToDictionary(m => m.Key, m => m.Value.Type);

        var builder = new ChatBuilder(_openAiSettings, modelsTypes);

        var chatHistory = builder
            .WithSystemPrompt(systemPrompt)
            .WithMemories(memoryCollection)
            .WithMessageHistory(messageHistory
                .Select(m => ((new AuthorRole(m.Sender.ToLower())), m.Text?.NormalizeLineEndings()))
                .ToList()
                )
            .Build();

        // Added after Build so the new prompt is the last message, following the system prompt,
        // memories and history.
        chatHistory.AddUserMessage(userPrompt);

        var respostaIA = await GetAgentResponse(chatHistory, cancellationToken);

        respostaIA.PromptUsuario = userPrompt;
        respostaIA.EmbbedingsPromptUsuario = userPromptEmbedding;

        return respostaIA;
    }

    private async Task<RespostaIA> GetAgentResponse(ChatHistory chatHistory, CancellationToken cancellationToken)
    {
        if (_isUsingAgentOrchestration)
            return await ObtemRespostaDeOrquestracao(chatHistory, cancellationToken);
           
        return await ObtemRespostaDeAgente(chatHistory, cancellationToken);        
    }

    private async Task<RespostaIA> ObtemRespostaDeOrquestracao(ChatHistory chatHistory, CancellationToken cancellationToken)
    {
        // A fresh in-process runtime is started for each call. It is disposed in finally even when
        // the invocation or the wait fails, and the null check covers a failure while constructing
        // it.
        InProcessRuntime? runtime = null;
        try
        {
            runtime = new InProcessRuntime();
            await runtime.StartAsync();

            OrchestrationResult<string> result = await _agentOrchestration.InvokeAsync(
                chatHistory,
                runtime,
                cancellationToken);

            var retorno = new RespostaIA()
            {
                Resposta = await result.GetValueAsync(TimeSpan.FromSeconds(30), cancellationToken),
            };

            return retorno;
        }
        finally
        {
            if (runtime is not null)
                await runtime.DisposeAsync();
        }
    }

    private async Task<RespostaIA> ObtemRespostaDeAgente(ChatHistory chatHistory, CancellationToken cancellationToken)
    {
        var thread = new ChatHistoryAgentThread();
        var respostaIA = new RespostaIA();

        // Only the first reply item is kept. With no items, Resposta becomes an empty string and
        // both token counts keep their defaults.
        var responseItem = await _agent.InvokeAsync(chatHistory, thread: thread, cancellationToken: cancellationToken)
            .FirstOrDefaultAsync();

        var chatTokenUsage = ParseTokenCounts(responseItem?.Message);

        respostaIA.Resposta = responseItem?.Message?.Content ?? "";

        if (chatTokenUsage != null)
        {
            respostaIA.TokensResposta = chatTokenUsage.OutputTokenCount;
            respostaIA.TokensPromptUsuario = chatTokenUsage.InputTokenCount;
        }

        return respostaIA;
    }

    /// <summary>
    /// A Usage entry of any type other than ChatTokenUsage also yields null through the as cast.
    /// </summary>
    private static ChatTokenUsage? ParseTokenCounts(ChatMessageContent? chatMessageContent)
    {
        // Yields null when Metadata is missing or has no "Usage" key.
        if (chatMessageContent?.Metadata is { } metadata && metadata.TryGetValue("Usage", out var usage))
            return usage as ChatTokenUsage;
        return null;
    }
}
