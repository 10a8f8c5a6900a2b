/*
 * Connection and container settings for Cosmos DB: the endpoint, key and database, the containers
 * used, the containers monitored, and the container that holds change feed leases. No serializer
 * attributes are applied, so default property names apply.
 */
using System.Text.Json.Serialization;

namespace cloud.zalvivik.comuns.TO
{
    public class CosmosDBSettingsTO
    {
        #region Variaveis Locais

        /// <summary>
        /// Containers and MonitoredContainers are single strings, so several names have to be
        /// packed into one value in a format chosen by whatever reads it.
        /// </summary>
        private string _Containers;
        private string _MonitoredContainers;
        private string _Database;
        /// <summary>
        /// The change feed processor keeps its leases in a container of its own, named here.
        /// </summary>
        private string _ChangeFeedLeaseContainer;
        private string _Endpoint;
        private string _Key;

        #endregion Variaveis Locais

        #region Construtores

        #endregion Construtores

        #region Propriedades

        public string Containers
        {
            get { return _Containers; }
            set { _Containers = value; }
        }

        public string MonitoredContainers
        {
            get { return _MonitoredContainers; }
            set { _MonitoredContainers = value; }
        }

        public string Database
        {
            get { return _Database; }
            set { _Database = value; }
        }

        public string ChangeFeedLeaseContainer
        {
            get { return _ChangeFeedLeaseContainer; }
            set { _ChangeFeedLeaseContainer = value; }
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

        #endregion Propriedades
    }
}
