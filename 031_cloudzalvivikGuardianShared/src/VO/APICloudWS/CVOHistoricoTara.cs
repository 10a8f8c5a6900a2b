/*
 * Records a tare weight with its validity period and the control point and user that recorded it.
 */
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOHistoricoTara
    {
        [DataMember]
        public decimal Tara { get; set; }

        /// <summary>
        /// DataInicio and DataFim are nullable, so either end of the period may be open. Data is a
        /// plain DateTime and defaults to DateTime.MinValue when unset.
        /// </summary>
        [DataMember]
        public DateTime? DataInicio { get; set; }

        [DataMember]
        public DateTime? DataFim { get; set; }

        [DataMember]
        public DateTime Data { get; set; }

        [DataMember]
        public string PontoDeControle { get; set; }

        [DataMember]
        public string Usuario { get; set; }
    }
}
