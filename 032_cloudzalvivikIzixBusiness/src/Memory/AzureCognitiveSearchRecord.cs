/*
 * Describes one document in an Azure Cognitive Search index. Id is the key. The three text fields
 * are full-text searchable with the standard Lucene analyzer. The flag and the source name are
 * stored as plain fields that cannot be filtered on.
 */
using Azure.Search.Documents.Indexes;

namespace cloud.zalvivik.Izix.Business.Memory;

public class AzureCognitiveSearchRecord
{
    [SimpleField(IsFilterable = false)]
    public bool IsReference { get; set; }

    [SimpleField(IsKey = true, IsFilterable = false)]
    public string Id { get; set; } = string.Empty;

    [SearchableField(AnalyzerName = "standard.lucene")]
    public string Text { get; set; } = string.Empty;

    [SearchableField(AnalyzerName = "standard.lucene")]
    public string Description { get; set; } = string.Empty;

    [SearchableField(AnalyzerName = "standard.lucene")]
    public string AdditionalMetadata { get; set; } = string.Empty;

    [SimpleField(IsFilterable = false)]
    public string ExternalSourceName { get; set; } = string.Empty;
}
