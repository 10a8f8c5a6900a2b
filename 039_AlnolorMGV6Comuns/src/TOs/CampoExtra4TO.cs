/*
 * Holds extra field number 4 of an entity with lines. Observacao and Linha1 to Linha5 travel in
 * the data contract, while Dados and Data are left out of both data-contract and binary
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// classe que implementa a entidade CampoExtra de cod 4 no banco
    /// </summary>
    [DataContract]
    [Serializable]
    public class CampoExtra4TO : EntidadeComLinhasAbstractTO
    {
        private string FObservacao = string.Empty;

        /// <summary>
        /// Because this field is NonSerialized and its property ignores the data contract, it is
        /// null, not empty, after either kind of deserialization, since field initializers do not
        /// run then.
        /// </summary>
        [NonSerialized]
        private string FDados = string.Empty;

        /// <summary>
        /// Starts at the creation time, but is DateTime.MinValue after deserialization for the same
        /// reason.
        /// </summary>
        [NonSerialized]
        private DateTime FData = DateTime.Now;

        #region Propriedades

        [DataMember]
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        [IgnoreDataMember]
        public string Dados
        {
            get { return FDados; }
            set { FDados = value; }
        }

        [IgnoreDataMember]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }        
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            // Uses the inherited Codigo as the description.
            get { return Codigo; }
        }

        /// <summary>
        /// Linha1 to Linha5 have no initializer and stay null until they are set or deserialized.
        /// </summary>
        [DataMember]
        public string Linha1 { get; set; }

        [DataMember]
        public string Linha2 { get; set; }
        
        [DataMember]
        public string Linha3 { get; set; }
        
        [DataMember]
        public string Linha4 { get; set; }
        
        [DataMember]
        public string Linha5 { get; set; }
        #endregion Propriedades
    }
}
