// Stand-in for Microsoft.SemanticKernel.Agents.Orchestration (not served here): shape only; nothing in the project builds an orchestration.
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.SemanticKernel.Agents.Runtime.InProcess;

namespace Microsoft.SemanticKernel.Agents.Orchestration
{
    public sealed class OrchestrationResult<TValue>
    {
        private readonly Task<TValue> _valor;

        public OrchestrationResult(Task<TValue> valor)
        {
            _valor = valor;
        }

        public async Task<TValue> GetValueAsync(TimeSpan? timeout = null, CancellationToken cancellationToken = default)
        {
            if (timeout.HasValue && await Task.WhenAny(_valor, Task.Delay(timeout.Value, cancellationToken)) != _valor)
            {
                throw new TimeoutException();
            }
            return await _valor;
        }
    }

    public abstract class AgentOrchestration<TInput, TOutput>
    {
        public abstract ValueTask<OrchestrationResult<TOutput>> InvokeAsync(TInput input, InProcessRuntime runtime, CancellationToken cancellationToken = default);
    }
}
