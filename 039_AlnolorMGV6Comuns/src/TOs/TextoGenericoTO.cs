using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Classe que representa o objeto Texto generico .<br></br>
    /// Utilizada para realizar transferencia dos dados entre Controller e a classe de negocio .<br></br>
    /// Propridades:<br></br>
    /// Observacao  -  Observação<br></br>
    /// TextoGenerico  - Texto generico<br></br>
    /// Data  - Data<br></br>
    /// </summary>
    [Serializable]
    [DataContract]
    public class TextoGenericoTO : AbstractTO
    {
        /// <summary>
        /// IgnoreDataMember on private fields has no effect, because the public properties carry
        /// DataMember. The fields still take part in binary serialization through the Serializable
        /// attribute.
        /// </summary>
        [IgnoreDataMember]
        private string FObservacao = string.Empty;
        [IgnoreDataMember]
        private string FTextoGenerico = string.Empty;
        [IgnoreDataMember]
        private DateTime FData = DateTime.Now;

        /// <summary>
        /// Observacao  -  Observação
        /// </summary>
        [DataMember]
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// TextoGenerico  - Texto generico
        /// </summary>
        [DataMember]
        public string TextoGenerico
        {
            get { return FTextoGenerico; }
            set { FTextoGenerico = value; }
        }

        /// <summary>
        /// Data  - Data
        /// </summary>
        [DataMember]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Returns the inherited Codigo rather than any text held by this class.
        /// </summary>
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return Codigo; }
        }
    }
}
