/*
 * Serializable data-contract holder for CodioBalanca, EnderecoIp, EstadoComunicacao,
 * PercentualConcluido and Tentativa as plain auto-properties. Nothing here validates them, so a
 * percentage or retry count can hold any int.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.EntidadesImportacao
{
    [Serializable]
    [DataContract]
    public class EDetalheComunicacao
    {
        [DataMember]
        public int CodioBalanca { get; set; }
        
        [DataMember]
        public string EnderecoIp { get; set; }
        
        [DataMember]
        public int EstadoComunicacao { get; set; }
        
        [DataMember]
        public int PercentualConcluido { get; set; }

        [DataMember]
        public int Tentativa { get; set; }
    }
}
