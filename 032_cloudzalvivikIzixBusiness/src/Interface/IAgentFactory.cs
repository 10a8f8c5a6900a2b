using System;
using System.Threading.Tasks;
using cloud.zalvivik.Izix.Business.Implementation.Model;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.Agents;
using Microsoft.SemanticKernel.Agents.Orchestration;
using Microsoft.SemanticKernel.ChatCompletion;

namespace cloud.zalvivik.Izix.Business.Interface
{
    /// <summary>
    /// Builds the agent that answers one request, on the kernel built for that request.
    /// </summary>
    public interface IAgentFactory<T> where T : AgentFactoryArguments
    {
        Task<Agent> CreateAgent(Kernel kernel, T arguments);
    }

    /// <summary>
    /// Builds the agent team that answers one request; responseCallback receives every agent message.
    /// </summary>
    public interface IAgentOrchestrationFactory<T> where T : AgentFactoryArguments
    {
        Task<AgentOrchestration<ChatHistory, string>> CreateOrchestration(Kernel kernel, T arguments, Func<ChatMessageContent, Task> responseCallback);
    }
}
