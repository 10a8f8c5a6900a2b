/*
 * Data contract implementing the IERetorno code and message, plus an Importado flag and a
 * CodigoDaLoja number; it carries no Serializable attribute.
 */
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.EntidadesImportacao
{
    [DataContract]
    public class ERetornoImp : IERetorno
    {
        #region IERetorno Members

        [DataMember]
        public string Codigo { get; set; }

        [DataMember]
        public string Msg { get; set; }

        #endregion

        [DataMember]
        public bool Importado { get; set; }

        [DataMember]
        public int CodigoDaLoja { get; set; }
    }
}
