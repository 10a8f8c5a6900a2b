using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.izix.model.Interfaces;
using cloud.zalvivik.izix.model.Settings;
using Microsoft.Extensions.Logging;
using System;

namespace cloud.zalvivik.Izix.Business.Implementation.Model
{
    /// <summary>
    /// Exactly one factory should be set. The chat service prefers the agent factory, and some
    /// checks test only the orchestration flag.
    /// </summary>
    public class ChatServiceSettings<T> where T : AgentFactoryArguments
    {
        /// <summary>
        /// Gets or sets the system prompt service for generating system prompts.
        /// </summary>
        public ISystemPromptService SystemPromptService { get; set; }

        /// <summary>
        /// Gets or sets the session manager service for managing chat sessions.
        /// </summary>
        public ISessionManagerService SessionManagerService { get; set; }

        /// <summary>
        /// Gets or sets the logger for logging information.
        /// </summary>
        public ILogger Logger { get; set; }

        /// <summary>
        /// Gets or sets the settings for OpenAI.
        /// </summary>
        public OpenAISettings OpenAISettings { get; set; }

        /// <summary>
        /// Gets or sets optional settings for Cognitive Search.
        /// </summary>
        public CognitiveSearchSettings CognitiveSearchSettings { get; set; }

        /// <summary>
        /// Gets or sets the memory manager for embedding memory stream.
        /// </summary>
        public IMemoryManager MemoryManager { get; set; }

        /// <summary>
        /// Checks if AgentFactory is filled with information
        /// </summary>
        public bool IsAgentFactoryFilled { get; private set; }

        /// <summary>
        /// Checks if AgentOrchestrationFactory is filled with information
        /// </summary>
        public bool IsOrchestrationFactoryFilled { get; private set; }

        /// <summary>
        /// Factory to create agents
        /// </summary>
        public IAgentFactory<T> AgentFactory { get; private set; }

        /// <summary>
        /// Factory to create agent orchestrations
        /// </summary>
        public IAgentOrchestrationFactory<T> AgentOrchestrationFactory { get; private set; }

        /// <summary>
        /// Control function calling behavior for token optimization.
        /// </summary>
        public bool UseFunctionCallingTokenOptimization { get; set; } = true;

        /// <summary>
        /// Setting a factory to null throws; the flags can only become true through these setters.
        /// </summary>
        public void SetAgentFactory(IAgentFactory<T> agentFactory)
        {
            AgentFactory = agentFactory ?? throw new ArgumentNullException(nameof(agentFactory), "Agent factory cannot be null.");
            IsAgentFactoryFilled = true;
        }

        public void SetAgentOrchestrationFactory(IAgentOrchestrationFactory<T> agentOrchestrationFactory)
        {
            AgentOrchestrationFactory = agentOrchestrationFactory ?? throw new ArgumentNullException(nameof(agentOrchestrationFactory), "Agent orchestration factory cannot be null.");
            IsOrchestrationFactoryFilled = true;
        }
    }
}
