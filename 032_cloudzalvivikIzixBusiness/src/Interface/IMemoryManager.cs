using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using cloud.zalvivik.izix.model.Model;
using cloud.zalvivik.izix.model.Settings;

namespace cloud.zalvivik.Izix.Business.Interface
{
    /// <summary>
    /// Document memory used for retrieval: embeds a text and returns the documents closest to it.
    /// </summary>
    public interface IMemoryManager
    {
        Task<ReadOnlyMemory<float>> GenerateEmbeddingAsync(string texto, CancellationToken cancellationToken = default);

        /// <summary>
        /// Each returned item is one document text, starting with "Document name: ".
        /// </summary>
        Task<List<string>> SearchAsync(string texto, ReadOnlyMemory<float> embedding, FiltroPrompt filtro, double relevanciaMinima, CognitiveSearchSettings settings, CancellationToken cancellationToken = default);
    }
}
