// Stand-in for Microsoft.SemanticKernel.Agents.Runtime.InProcess (not served here): a runtime with nothing to start.
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.SemanticKernel.Agents.Runtime.InProcess
{
    public sealed class InProcessRuntime
    {
        public Task StartAsync(CancellationToken cancellationToken = default) => Task.CompletedTask;

        public ValueTask DisposeAsync() => default;
    }
}
