/*
 * Settings for querying a search index: its name, endpoint and key, plus a cap on the number of
 * vector search results.
 */
namespace cloud.zalvivik.comuns.TO
{
    public class CognitiveSearchSettingsTO
    {
        #region Variaveis Locais

        private string _IndexName;
        private int _MaxVectorSearchResults;
        private string _Endpoint;
        private string _Key;

        #endregion Variaveis Locais

        #region Construtores
        #endregion Construtores

        #region Propriedades

        public string IndexName
        {
            get { return _IndexName; }
            set { _IndexName = value; }
        }

        /// <summary>
        /// An int defaulting to 0; nothing here enforces a positive value.
        /// </summary>
        public int MaxVectorSearchResults
        {
            get { return _MaxVectorSearchResults; }
            set { _MaxVectorSearchResults = value; }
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
