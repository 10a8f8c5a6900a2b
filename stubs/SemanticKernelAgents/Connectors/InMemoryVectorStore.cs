// Stand-in for Microsoft.SemanticKernel.Connectors.InMemory (not served here): dynamic collections kept in memory, searched by cosine similarity.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.AI;
using Microsoft.Extensions.VectorData;

namespace Microsoft.SemanticKernel.Connectors.InMemory
{
    public sealed class InMemoryVectorStoreOptions
    {
        public IEmbeddingGenerator EmbeddingGenerator { get; set; }
    }

    public sealed class InMemoryVectorStore : VectorStore
    {
        private readonly InMemoryVectorStoreOptions _options;
        private readonly ConcurrentDictionary<string, InMemoryDynamicCollection> _collections = new ConcurrentDictionary<string, InMemoryDynamicCollection>();

        public InMemoryVectorStore(InMemoryVectorStoreOptions options = null)
        {
            _options = options ?? new InMemoryVectorStoreOptions();
        }

        public override VectorStoreCollection<TKey, TRecord> GetCollection<TKey, TRecord>(string name, VectorStoreCollectionDefinition definition = null)
            => throw new NotSupportedException("Only dynamic collections are kept by this store.");

        public override VectorStoreCollection<object, Dictionary<string, object>> GetDynamicCollection(string name, VectorStoreCollectionDefinition definition)
            => _collections.GetOrAdd(name, n => new InMemoryDynamicCollection(n, definition, definition?.EmbeddingGenerator ?? _options.EmbeddingGenerator));

        public override async IAsyncEnumerable<string> ListCollectionNamesAsync([EnumeratorCancellation] CancellationToken cancellationToken = default)
        {
            foreach (var nome in _collections.Keys)
                yield return nome;
            await Task.CompletedTask;
        }

        public override Task<bool> CollectionExistsAsync(string name, CancellationToken cancellationToken = default)
            => Task.FromResult(_collections.TryGetValue(name, out var c) && c.Existe);

        public override Task EnsureCollectionDeletedAsync(string name, CancellationToken cancellationToken = default)
        {
            _collections.TryRemove(name, out _);
            return Task.CompletedTask;
        }

        public override object GetService(Type serviceType, object serviceKey = null) => null;
    }

    internal sealed class InMemoryDynamicCollection : VectorStoreCollection<object, Dictionary<string, object>>
    {
        private readonly VectorStoreCollectionDefinition _definition;
        private readonly IEmbeddingGenerator _generator;
        private readonly ConcurrentDictionary<object, (Dictionary<string, object> registro, ReadOnlyMemory<float> vetor)> _registros = new ConcurrentDictionary<object, (Dictionary<string, object>, ReadOnlyMemory<float>)>();

        public InMemoryDynamicCollection(string name, VectorStoreCollectionDefinition definition, IEmbeddingGenerator generator)
        {
            Name = name;
            _definition = definition;
            _generator = generator;
        }

        public override string Name { get; }

        internal bool Existe { get; private set; }

        private string Chave => _definition.Properties.OfType<VectorStoreKeyProperty>().First().Name;

        private VectorStoreVectorProperty Vetor => _definition.Properties.OfType<VectorStoreVectorProperty>().First();

        private IEmbeddingGenerator<string, Embedding<float>> Gerador
            => (Vetor.EmbeddingGenerator ?? _generator) as IEmbeddingGenerator<string, Embedding<float>>
               ?? throw new InvalidOperationException("No embedding generator for strings was configured.");

        private async Task<ReadOnlyMemory<float>> GeraVetor(object valor, CancellationToken cancellationToken)
        {
            switch (valor)
            {
                case ReadOnlyMemory<float> memoria: return memoria;
                case float[] vetor: return vetor;
                case Embedding<float> embedding: return embedding.Vector;
                case string texto: return (await Gerador.GenerateAsync(texto, cancellationToken: cancellationToken)).Vector;
                default: throw new NotSupportedException($"Vector input of type {valor?.GetType().Name} is not supported.");
            }
        }

        public override Task<bool> CollectionExistsAsync(CancellationToken cancellationToken = default) => Task.FromResult(Existe);

        public override Task EnsureCollectionExistsAsync(CancellationToken cancellationToken = default)
        {
            Existe = true;
            return Task.CompletedTask;
        }

        public override Task EnsureCollectionDeletedAsync(CancellationToken cancellationToken = default)
        {
            Existe = false;
            _registros.Clear();
            return Task.CompletedTask;
        }

        public override Task<Dictionary<string, object>> GetAsync(object key, RecordRetrievalOptions options = null, CancellationToken cancellationToken = default)
            => Task.FromResult(_registros.TryGetValue(key, out var r) ? r.registro : null);

        public override async IAsyncEnumerable<Dictionary<string, object>> GetAsync(Expression<Func<Dictionary<string, object>, bool>> filter, int top, FilteredRecordRetrievalOptions<Dictionary<string, object>> options = null, [EnumeratorCancellation] CancellationToken cancellationToken = default)
        {
            var filtro = filter.Compile();
            foreach (var r in _registros.Values.Select(v => v.registro).Where(filtro).Take(top))
                yield return r;
            await Task.CompletedTask;
        }

        public override Task DeleteAsync(object key, CancellationToken cancellationToken = default)
        {
            _registros.TryRemove(key, out _);
            return Task.CompletedTask;
        }

        public override async Task UpsertAsync(Dictionary<string, object> record, CancellationToken cancellationToken = default)
        {
            var vetor = await GeraVetor(record[Vetor.Name], cancellationToken);
            _registros[record[Chave]] = (record, vetor);
        }

        public override async Task UpsertAsync(IEnumerable<Dictionary<string, object>> records, CancellationToken cancellationToken = default)
        {
            foreach (var record in records)
                await UpsertAsync(record, cancellationToken);
        }

        public override async IAsyncEnumerable<VectorSearchResult<Dictionary<string, object>>> SearchAsync<TInput>(TInput searchValue, int top, VectorSearchOptions<Dictionary<string, object>> options = null, [EnumeratorCancellation] CancellationToken cancellationToken = default)
        {
            var consulta = await GeraVetor(searchValue, cancellationToken);
            var resultados = _registros.Values
                .Select(r => new VectorSearchResult<Dictionary<string, object>>(r.registro, Cosseno(consulta.Span, r.vetor.Span)))
                .OrderByDescending(r => r.Score)
                .Skip(options?.Skip ?? 0)
                .Take(top)
                .ToList();
            foreach (var r in resultados)
                yield return r;
        }

        public override object GetService(Type serviceType, object serviceKey = null) => null;

        private static double Cosseno(ReadOnlySpan<float> a, ReadOnlySpan<float> b)
        {
            double produto = 0, normaA = 0, normaB = 0;
            for (int i = 0; i < Math.Min(a.Length, b.Length); i++)
            {
                produto += a[i] * b[i];
                normaA += a[i] * a[i];
                normaB += b[i] * b[i];
            }
            return normaA == 0 || normaB == 0 ? 0 : produto / (Math.Sqrt(normaA) * Math.Sqrt(normaB));
        }
    }
}
