/*
 * Holds an additional identifier read for a vehicle, with the read time and an integer side code.
 */
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOIdentificadorAdicional
    {
        [DataMember]
        public string TAG { get; set; }

        [DataMember]
        public DateTime Data { get; set; }

        [DataMember]
        public int Lado { get; set; }

        [DataMember]
        public string Codigo { get; set; }
    }
}
