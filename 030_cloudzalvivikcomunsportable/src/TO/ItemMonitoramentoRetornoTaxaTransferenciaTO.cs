/*
 * Extends ItemMonitoramentoBaseTO with a transfer-rate monitoring reading: a timestamp and four
 * Int64 rates, for client and overall upload and download, mapped to JSON keys by Newtonsoft.Json.
 */
using Newtonsoft.Json;
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoRetornoTaxaTransferenciaTO : ItemMonitoramentoBaseTO
    {
        public ItemMonitoramentoRetornoTaxaTransferenciaTO()
        {
        }

        [JsonProperty(PropertyName = "data")]
        public DateTime Data { get; set; }

        /// <summary>
        /// The JSON key is taxaTotalUpload_Cliente, not the property's name, so the two must be
        /// kept in step by hand.
        /// </summary>
        [JsonProperty(PropertyName = "taxaTotalUpload_Cliente")]
        public Int64 TaxaMediaUpload_Cliente { get; set; }

        [JsonProperty(PropertyName = "taxaMediaUpload_Geral")]
        public Int64 TaxaMediaUpload_Geral { get; set; }

        [JsonProperty(PropertyName = "taxaMediaDownload_Cliente")]
        public Int64 TaxaMediaDownload_Cliente { get; set; }

        [JsonProperty(PropertyName = "taxaMediaDownload_Geral")]
        public Int64 TaxaMediaDownload_Geral { get; set; }
    }
}
