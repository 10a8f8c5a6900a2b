using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Azure;
using Azure.Search.Documents;
using Azure.Search.Documents.Models;
using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.izix.model.Model;
using cloud.zalvivik.izix.model.Settings;
using Microsoft.Extensions.AI;
using Microsoft.Extensions.Logging;

namespace cloud.zalvivik.Izix.Business.Memory
{
    /// <summary>
    /// Document memory on an Azure Cognitive Search index: a vector query on the records'
    /// "Embedding" field, keeping the results at or above the minimum relevance.
    /// </summary>
    public class CognitiveSearchVectorMemory : IMemoryManager
    {
        private const string CampoEmbedding = "Embedding";

        private readonly CognitiveSearchSettings _settings;
        private readonly IEmbeddingGenerator<string, Embedding<float>> _embeddingGenerator;
        private readonly ILogger _logger;

        public CognitiveSearchVectorMemory(CognitiveSearchSettings settings, IEmbeddingGenerator<string, Embedding<float>> embeddingGenerator, ILogger logger)
        {
            _settings = settings;
            _embeddingGenerator = embeddingGenerator;
            _logger = logger;
        }

        public async Task<ReadOnlyMemory<float>> GenerateEmbeddingAsync(string texto, CancellationToken cancellationToken = default)
        {
            var embedding = await _embeddingGenerator.GenerateAsync(texto, cancellationToken: cancellationToken);
            return embedding.Vector;
        }

        public async Task<List<string>> SearchAsync(string texto, ReadOnlyMemory<float> embedding, FiltroPrompt filtro, double relevanciaMinima, CognitiveSearchSettings settings, CancellationToken cancellationToken = default)
        {
            settings = settings ?? _settings;
            var resultado = new List<string>();
            int maximo = settings.MaxVectorSearchResults > 0 ? settings.MaxVectorSearchResults : 3;

            var client = new SearchClient(new Uri(settings.Endpoint), settings.IndexName, new AzureKeyCredential(settings.Key));
            var options = new SearchOptions { Size = maximo };
            options.VectorSearch = new VectorSearchOptions();
            options.VectorSearch.Queries.Add(new VectorizedQuery(embedding) { KNearestNeighborsCount = maximo, Fields = { CampoEmbedding } });

            Response<SearchResults<AzureCognitiveSearchRecord>> response = await client.SearchAsync<AzureCognitiveSearchRecord>(null, options, cancellationToken);
            await foreach (var item in response.Value.GetResultsAsync())
            {
                if (item.Score.HasValue && item.Score.Value < relevanciaMinima)
                    continue;
                resultado.Add($"Document name: {item.Document.ExternalSourceName}\n{item.Document.Text}");
            }

            _logger?.LogDebug($"Busca vetorial no índice {settings.IndexName}: {resultado.Count} documentos.");
            return resultado;
        }
    }
}
