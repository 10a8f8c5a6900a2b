/*
 * Groups the three settings needed to reach a file in blob storage: the connection string, the
 * container name and the file path within that container. Values are stored as given, with no
 * checks.
 */
namespace cloud.zalvivik.comuns.TO
{
    public class BlobStorageMemorySourceTO
    {
        #region Variaveis Locais

        private string _ConfigBlobStorageContainer;
        private string _ConfigFilePath;
        private string _ConfigBlobStorageConnection;

        #endregion Variaveis Locais

        #region Construtores

        #endregion Construtores

        #region Propriedades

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

        /// <summary>
        /// Kept apart from the container name, so one connection value can be paired with any
        /// container and path.
        /// </summary>
        public string ConfigBlobStorageConnection
        {
            get { return _ConfigBlobStorageConnection; }
            set { _ConfigBlobStorageConnection = value; }
        }

        #endregion Propriedades
    }
}
