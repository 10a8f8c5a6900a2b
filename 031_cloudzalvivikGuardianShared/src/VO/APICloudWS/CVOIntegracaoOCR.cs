/*
 * Records one plate read at a control point. It ties the recognized plate and photo path to an
 * operation code, and optionally to a ticket operation sequence.
 */
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOIntegracaoOCR
    {
        [DataMember]
        public string Codigo { get; set; }

        [DataMember]
        public string PontoDeControle { get; set; }

        [DataMember]
        public DateTime Data { get; set; }

        [DataMember]
        public string RegraDoOCR { get; set; }

        [DataMember]
        public string PlacaOCR { get; set; }

        /// <summary>
        /// Integer flag comparing the OCR plate with the plate the system holds, and
        /// PlacaDoGuardian carries that second plate.
        /// </summary>
        [DataMember]
        public int PlacaConvergente { get; set; }

        [DataMember]
        public string CodigoOperacao { get; set; }

        [DataMember]
        public string CaminhoCompletoDaFoto { get; set; }

        [DataMember]
        public int TipoDaPlaca { get; set; }

        /// <summary>
        /// Nullable, so a read may exist without being linked to any ticket operation.
        /// </summary>
        [DataMember]
        public long? SequencialOperacaoTicket { get; set; }

        [DataMember]
        public string PlacaDoGuardian { get; set; }
    }
}
