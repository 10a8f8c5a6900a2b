using System;
using System.Runtime.Serialization;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Base das entidades gravadas pelos cadastros: código, descrição e sequencial (identidade) do registro.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EBase
    {
        [DataMember]
        public virtual string Codigo { get; set; }

        [DataMember]
        public virtual string Descricao { get; set; }

        [DataMember]
        public virtual int Sequencial { get; set; }
    }
}
