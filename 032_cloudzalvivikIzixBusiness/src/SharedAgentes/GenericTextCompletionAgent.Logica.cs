using System.Collections.Generic;
using System.Threading.Tasks;

namespace cloud.zalvivik.Izix.Business.SharedAgentes
{
    public abstract partial class GenericTextCompletionAgent
    {
        /// <summary>
        /// Runs the agent's own call on ChatHistory and returns the text, success, failure reason and tokens used.
        /// </summary>
        protected abstract Task<(string resultado, bool sucesso, string? motivoFalha, int inputTokens, int outputTokens)> ExecutarLogicaAgente(string? acao = null, Dictionary<string, string>? variaveisPrompt = null, Microsoft.SemanticKernel.ImageContent? imageData = null);
    }
}
