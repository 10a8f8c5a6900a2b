/*
 * Holds the container name and connection string for blob storage as two plain settable strings;
 * both stay null until assigned, and nothing here checks them.
 */
namespace cloud.zalvivik.comuns.TO
{
    public class DurableSystemPromptTO
    {
        private string _BlobStorageContainer;
        private string _BlobStorageConnection;

        public string BlobStorageContainer
        {
            get { return _BlobStorageContainer; }
            set { _BlobStorageContainer = value; }
        }
        public string BlobStorageConnection
        {
            get { return _BlobStorageConnection; }
            set { _BlobStorageConnection = value; }
        }
    }
}
