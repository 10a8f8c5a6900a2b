using Newtonsoft.Json;
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ResumoTaxaTransferenciaUploadTO
    {

        /// <summary>
        /// This mirrors the download summary, and the same rate rule applies: QtdeBytesUpload
        /// divided by TempoUpload.
        /// </summary>
        long qtdeBytesUpload;
        /// <summary>
        /// A TempoUpload of 0 makes that division invalid, so callers must check it first. The unit
        /// is set by whoever fills it.
        /// </summary>
        long tempoUpload;
        DateTime data;

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public ResumoTaxaTransferenciaUploadTO() { }

        /// <summary>
        /// Quantidade de Bytes em Upload
        /// </summary>
        [JsonProperty(PropertyName = "qtdeBytesUpload")]
        public long QtdeBytesUpload
        {
            get => qtdeBytesUpload;
            set => qtdeBytesUpload = value;
        }


        /// <summary>
        /// Tempo de duração de todos os uploads efetuados
        /// </summary>
        [JsonProperty(PropertyName = "tempoUpload")]
        public long TempoUpload
        {
            get => tempoUpload;
            set => tempoUpload = value;
        }

        /// <summary>
        /// Data do resumo
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public DateTime Data
        {
            get => data;
            set => data = value;
        }
    }
}
