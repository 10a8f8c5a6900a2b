// Stand-in for Microsoft.SemanticKernel.Agents.Core (not served here): only the members this project calls.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.AI;
using Microsoft.SemanticKernel.ChatCompletion;

namespace Microsoft.SemanticKernel.Agents
{
    public sealed class AgentInvokeOptions
    {
    }

    public sealed class AgentResponseItem<TMessage>
    {
        public AgentResponseItem(TMessage message, AgentThread thread)
        {
            Message = message;
            Thread = thread;
        }

        public TMessage Message { get; }

        public AgentThread Thread { get; }
    }

    public abstract class AgentThread
    {
        public AggregateAIContextProvider AIContextProviders { get; } = new AggregateAIContextProvider(new AIContextProvider[0]);

        internal abstract void Add(ChatMessageContent message);
    }

    /// <summary>
    /// Thread that keeps the whole conversation in memory.
    /// </summary>
    public sealed class ChatHistoryAgentThread : AgentThread
    {
        private readonly ChatHistory _history = new ChatHistory();

        internal ChatHistory History => _history;

        internal override void Add(ChatMessageContent message) => _history.Add(message);

        public async IAsyncEnumerable<ChatMessageContent> GetMessagesAsync([EnumeratorCancellation] CancellationToken cancellationToken = default)
        {
            foreach (var message in _history.ToList())
            {
                yield return message;
            }
            await Task.CompletedTask;
        }
    }

    public abstract class Agent
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public string Instructions { get; set; }

        public Kernel Kernel { get; set; } = new Kernel();

        public KernelArguments Arguments { get; set; }

        public abstract IAsyncEnumerable<AgentResponseItem<ChatMessageContent>> InvokeAsync(ICollection<ChatMessageContent> messages, AgentThread thread = null, AgentInvokeOptions options = null, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Agent that answers through the kernel's chat completion service, with the kernel's
    /// plugins and the functions given by the thread's context providers.
    /// </summary>
    public sealed class ChatCompletionAgent : Agent
    {
        public override async IAsyncEnumerable<AgentResponseItem<ChatMessageContent>> InvokeAsync(ICollection<ChatMessageContent> messages, AgentThread thread = null, AgentInvokeOptions options = null, [EnumeratorCancellation] CancellationToken cancellationToken = default)
        {
            var agentThread = thread as ChatHistoryAgentThread ?? new ChatHistoryAgentThread();
            foreach (var message in messages)
            {
                agentThread.Add(message);
            }

            var kernel = Kernel;
            var history = new ChatHistory();
            if (!string.IsNullOrEmpty(Instructions))
            {
                history.AddSystemMessage(Instructions);
            }

            if (agentThread.AIContextProviders.Providers.Count > 0)
            {
                AIContext context = await agentThread.AIContextProviders.ModelInvokingAsync(agentThread.History.ToList(), cancellationToken);
                if (!string.IsNullOrEmpty(context.Instructions))
                {
                    history.AddSystemMessage(context.Instructions);
                }
                if (context.AIFunctions != null && context.AIFunctions.Count > 0)
                {
                    kernel = kernel.Clone();
                    kernel.Plugins.AddFromFunctions("Tools", context.AIFunctions.OfType<AIFunction>().Select(f => f.AsKernelFunction()));
                }
            }

            history.AddRange(agentThread.History);
            int inicio = history.Count;

            var settings = Arguments?.ExecutionSettings?.Values.FirstOrDefault();
            var service = kernel.GetRequiredService<IChatCompletionService>();
            var respostas = await service.GetChatMessageContentsAsync(history, settings, kernel, cancellationToken);

            // Function calls and results that the connector added while answering go to the thread too.
            foreach (var intermediaria in history.Skip(inicio).ToList())
            {
                agentThread.Add(intermediaria);
            }

            foreach (var resposta in respostas)
            {
                resposta.AuthorName ??= Name;
                agentThread.Add(resposta);
                yield return new AgentResponseItem<ChatMessageContent>(resposta, agentThread);
            }
        }
    }
}
