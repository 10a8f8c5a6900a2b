/*
 * Carries an operation photo. It can be referenced by file name and path, or carried inline as a
 * Base64 string.
 */
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOFotoOperacao
    {
        [DataMember]
        public string NomeArquivoImagem { get; set; }

        [DataMember]
        public string CaminhoArquivoImagem { get; set; }

        [DataMember]
        public DateTime DataImagem { get; set; }

        /// <summary>
        /// Holds the image bytes encoded as Base64 text, which makes the payload about a third
        /// larger than the raw image.
        /// </summary>
        [DataMember]
        public string FotoSerializadaBase64 { get; set; }
    }
}
