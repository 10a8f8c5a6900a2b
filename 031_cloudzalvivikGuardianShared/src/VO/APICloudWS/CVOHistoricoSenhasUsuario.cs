/*
 * Holds a dated entry of a user's stored password value, keyed by a code.
 */
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOHistoricoSenhasUsuario
    {
        [DataMember]
        public string Codigo { get; set; }

        [DataMember]
        public DateTime Data { get; set; }

        [DataMember]
        public string SenhaUsuario { get; set; }
    }
}
