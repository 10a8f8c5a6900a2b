/*
 * Serializable data contract describing a service on a station: its name and description, plus
 * Situacao and Tarefa codes sent as plain ints.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.EntidadesImportacao
{
    [Serializable]
    [DataContract]
    public class ERetornoServico 
    {
        [DataMember]
        public String Estacao { get; set; }
        
        [DataMember]
        public String NomeServico { get; set; }

        [DataMember]
        public String DescricaoServico { get; set; }

        [DataMember]
        public Int32 Situacao { get; set; }

        [DataMember]
        public Int32 Tarefa { get; set; }
    }
}
