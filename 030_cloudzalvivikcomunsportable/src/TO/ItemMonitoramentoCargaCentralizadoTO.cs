/*
 * Extends ItemMonitoramentoRetornoParametrosMultiNivelTO with a maximum item count, defaulting to
 * 30, and status codes kept both as an int array and as a string.
 */
using Newtonsoft.Json;
using cloud.zalvivik.comuns.portable.TO;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoCargaCentralizadoTO : ItemMonitoramentoRetornoParametrosMultiNivelTO
    {
        #region Atributos

        int _maxItem = 30;
        /// <summary>
        /// Status and statusSelecionados are serialized separately, and nothing here keeps them in
        /// step.
        /// </summary>
        int[] _status;
        string _statusSelecionados;

        #endregion

        #region Construtores

        public ItemMonitoramentoCargaCentralizadoTO() { }

        #endregion

        #region Propriedades

        [JsonProperty("maxItem")]
        public int MaxItem { get { return _maxItem; } set { _maxItem = value; } }


        [JsonProperty("status")]
        public int[] Status { get { return _status; } set { _status = value; } }


        [JsonProperty("statusSelecionados")]
        public string statusSelecionados { get { return _statusSelecionados; } set { _statusSelecionados = value; } }

        #endregion
    }
}
