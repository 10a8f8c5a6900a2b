using System;
using System.Runtime.Serialization;

namespace Alnolor.MIT.Comuns.TO
{
    /// <summary>
    /// Both Serializable and DataContract apply here. DescricaoTO is kept out of the contract, so
    /// only Codigo travels through it.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class AbstractTO
    {
        /// <summary>
        /// Código
        /// </summary>
        protected String FCodigo = String.Empty;

        /// <summary>
        /// Código
        /// </summary>
        [DataMember]
        public virtual String Codigo { get { return FCodigo; } set { FCodigo = value; } }

        /// <summary>
        /// Representação textual da TO
        /// </summary>
        [IgnoreDataMember]
        public abstract String DescricaoTO { get; }
    }
}
