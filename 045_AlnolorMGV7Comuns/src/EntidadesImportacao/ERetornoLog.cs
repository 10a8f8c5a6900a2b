/*
 * Data-contract log entry holding a code, a message, a version string and a timestamp; unlike
 * ERetornoExp and ERetornoImp it does not implement IERetorno.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.EntidadesImportacao
{
    [DataContract]
    public class ERetornoLog 
    {
        [DataMember]
        public string Codigo
        {
            get;
            set;
        }

        [DataMember]
        public string Msg
        {
            get;
            set;
        }

        [DataMember]
        public string Versao
        {   
            get;
            set;
        }

        [DataMember]
        public DateTime DataHora
        {
            get;
            set;
        }
    }
}
