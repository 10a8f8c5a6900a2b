/*
 * Combines search index settings (name, endpoint, key) with blob storage source settings
 * (connection, container, file path). The blob settings are the same three held by
 * BlobStorageMemorySourceTO. All values are plain strings with no checks.
 */
namespace cloud.zalvivik.comuns.TO
{
    public class CognitiveSearchMemorySourceTO
    {
        #region Variaveis Locais

        private string _IndexName;
        private string _ConfigBlobStorageContainer;
        private string _ConfigFilePath;
        private string _Endpoint;
        /// <summary>
        /// Key pairs with Endpoint and, like every other member here, is readable through a public
        /// getter.
        /// </summary>
        private string _Key;
        private string _ConfigBlobStorageConnection;

        #endregion Variaveis Locais

        #region Construtores

        #endregion Construtores

        #region Propriedades

        public string IndexName
        {
            get { return _IndexName; }
            set { _IndexName = value; }
        }

        public string ConfigBlobStorageContainer
        {
            get { return _ConfigBlobStorageContainer; }
            set { _ConfigBlobStorageContainer = value; }
        }

        public string ConfigFilePath
        {
            get { return _ConfigFilePath; }
            set { _ConfigFilePath = value; }
        }

        public string Endpoint
        {
            get { return _Endpoint; }
            set { _Endpoint = value; }
        }

        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        public string ConfigBlobStorageConnection
        {
            get { return _ConfigBlobStorageConnection; }
            set { _ConfigBlobStorageConnection = value; }
        }

        #endregion Propriedades
    }
}
