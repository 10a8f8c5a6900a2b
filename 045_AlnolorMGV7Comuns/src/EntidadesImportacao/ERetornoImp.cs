/*
 * Data-contract result of an import, implementing IERetorno with a code, a message, a store code
 * and an Importado flag, all serialized read-write properties.
 */
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.EntidadesImportacao
{
    [DataContract]
    public class ERetornoImp : IERetorno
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
        public bool Importado
        {
            get;
            set;
        }
      
        [DataMember]
        public int CodigoDaLoja
        {
            get;
            set;
        }     
    }
}
