namespace cloud.zalvivik.izix.model.Settings
{
    public class CognitiveSearchSettings
    {
        public string Endpoint { get; set; }

        public string Key { get; set; }

        public string IndexName { get; set; }

        public int MaxVectorSearchResults { get; set; }
    }

    public class BlobStorageSettings
    {
        public string BlobStorageConnection { get; set; }

        public string BlobStorageContainer { get; set; }
    }
}
