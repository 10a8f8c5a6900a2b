using System;
using System.Threading;
using System.Threading.Tasks;
using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.izix.model.Model;
using cloud.zalvivik.izix.model.Settings;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace cloud.zalvivik.Izix.Business.Memory
{
    /// <summary>
    /// Recalls the documents related to a text from the memory manager, keeping the text's embedding.
    /// </summary>
    public class TextEmbeddingObjectMemorySkill
    {
        private readonly IMemoryManager _memoryManager;
        private readonly ILogger _logger;
        private readonly PromptOptions _promptOptions;

        public TextEmbeddingObjectMemorySkill(IMemoryManager memoryManager, ILogger logger, PromptOptions promptOptions)
        {
            _memoryManager = memoryManager;
            _logger = logger;
            _promptOptions = promptOptions;
        }

        /// <summary>
        /// Embedding of the last recalled text; null until RecallAsync runs.
        /// </summary>
        public ReadOnlyMemory<float>? LastInputTextEmbedding { get; private set; }

        /// <summary>
        /// Returns the recalled documents as a JSON list of strings.
        /// </summary>
        public async Task<string> RecallAsync(string texto, double relevancia, CognitiveSearchSettings settings, CancellationToken cancellationToken = default)
        {
            var embedding = await _memoryManager.GenerateEmbeddingAsync(texto, cancellationToken);
            LastInputTextEmbedding = embedding;

            var documentos = await _memoryManager.SearchAsync(texto, embedding, _promptOptions?.Filtro, relevancia, settings, cancellationToken);
            _logger?.LogDebug($"{documentos.Count} documentos recuperados para a sessão {_promptOptions?.SessionId}.");

            return JsonConvert.SerializeObject(documentos);
        }
    }
}
