using Newtonsoft.Json;
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ResumoTaxaTransferenciaDownloadTO
    {
        /// <summary>
        /// Byte totals are long so large accumulated downloads do not overflow an int.
        /// </summary>
        long qtdeBytesDownload;
        /// <summary>
        /// The unit of the time is not fixed here. A rate comes from dividing bytes by time, e.g.
        /// 1,000,000 bytes over 2,000 gives 500 bytes per unit, and a zero time must be checked
        /// before dividing.
        /// </summary>
        long tempoDownload;
        DateTime data;

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public ResumoTaxaTransferenciaDownloadTO() { }

        /// <summary>
        /// Quantidade de Bytes em Download
        /// </summary>
        [JsonProperty(PropertyName = "qtdeBytesDownload")]
        public long QtdeBytesDownload
        {
            get => qtdeBytesDownload;
            set => qtdeBytesDownload = value;
        }


        /// <summary>
        /// Tempo de duração de todos os downloads efetuados
        /// </summary>
        [JsonProperty(PropertyName = "tempoDownload")]
        public long TempoDownload
        {
            get => tempoDownload;
            set => tempoDownload = value;
        }

        /// <summary>
        /// Data do Resumo
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public DateTime Data
        {
            get => data;
            set => data = value;
        }
    }
}
