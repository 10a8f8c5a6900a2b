/*
 * Extends ItemMonitoramentoRetornoParametrosTO with display settings for a cell temperature item:
 * description, signature and indicator numbers with their names, size, associated signatures and
 * the list of cells.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoTemperaturaCelulasTO : ItemMonitoramentoRetornoParametrosTO
    {
        [JsonProperty(PropertyName = "descricao")]
        public string Descricao { get; set; }

        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get; set; }

        [JsonProperty(PropertyName = "indicador")]
        public int Indicador { get; set; }

        [JsonProperty(PropertyName = "nomeAssinatura")]
        public string NomeAssinatura { get; set; }

        [JsonProperty(PropertyName = "nomeIndicador")]
        public string NomeIndicador { get; set; }

        [JsonProperty(PropertyName = "tamanho")]
        public int Tamanho { get; set; }

        [JsonProperty(PropertyName = "assinaturasAssociadasId")]
        public string AssinaturasAssociadasId { get; set; }

        /// <summary>
        /// This list is null when the JSON has no celulas key. Nothing here keeps QtdCelulas equal
        /// to its Count, so set both together.
        /// </summary>
        [JsonProperty(PropertyName = "celulas")]
        public List<int> Celulas { get; set; }

        [JsonProperty(PropertyName = "qtdCelulas")]
        public int QtdCelulas { get; set; }
    }
}
