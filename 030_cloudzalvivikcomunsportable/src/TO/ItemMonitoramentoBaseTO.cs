/*
 * Holds the fields shared by a monitoring grid item: id, title, colour, icon URL, date-time text
 * and a data-arrival message, each mapped to a camelCase JSON name through JsonProperty. The
 * values are stored as given, with no formatting or checks here.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Classe base com as informações necessárias para construir um item bsico no modelo de grid para o monitoramento
    /// </summary>
    public class ItemMonitoramentoBaseTO
    {
        #region Atributos

        private long _id;
        private string _titulo;
        private string _cor;
        private string _urlIcone;
        /// <summary>
        /// DataHora is a string, so the date and time reach the JSON already formatted by whoever
        /// sets it and are not converted by the serializer.
        /// </summary>
        private string _dataHora;
        private string _mensagemChegadaDados;

        #endregion

        #region Construtores

        public ItemMonitoramentoBaseTO() { }

        #endregion

        #region Propriedades

        [JsonProperty(PropertyName = "id")]
        public long Id { get { return _id; } set { _id = value; } }

        [JsonProperty(PropertyName = "titulo")]
        public string Titulo { get { return _titulo; } set { _titulo = value; } }

        [JsonProperty(PropertyName = "cor")]
        public string Cor { get { return _cor; } set { _cor = value; } }

        [JsonProperty(PropertyName = "urlIcone")]
        public string UrlIcone { get { return _urlIcone; } set { _urlIcone = value; } }

        [JsonProperty(PropertyName = "dataHora")]
        public string DataHora { get { return _dataHora; } set { _dataHora = value; } }

        [JsonProperty(PropertyName = "mensagemChegadaDados")]
        public string MensagemChegadaDados { get { return _mensagemChegadaDados; } set { _mensagemChegadaDados = value; } }

        #endregion
    }
}
