/*
 * Holds an extra-information record: an observation, a free text, a timestamp and twenty text
 * lines, each exposed as a property. Under the data contract only Observacao and Linha1 to Linha20
 * are members, so the free text and timestamp are left out. The NonSerialized marks likewise keep
 * those two fields out of binary serialization, while FObservacao is kept.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Representa os registros de InformacaoExtras
    /// </summary>
    [DataContract]
    [Serializable]
    public class InformacaoExtraTO : EntidadeComLinhasAbstractTO
    {
        /// <summary>
        /// The only backing field here that binary serialization keeps; it starts empty.
        /// </summary>
        string FObservacao = string.Empty;
        [NonSerialized]
        string FInformacaoExtra = string.Empty;
        /// <summary>
        /// Binary deserialization does not run field initializers, so after it FData is
        /// default(DateTime) and FInformacaoExtra is null rather than DateTime.Now and an empty
        /// string.
        /// </summary>
        [NonSerialized]
        DateTime FData = DateTime.Now;

        /// <summary>
        /// Observação livre do registro
        /// </summary>
        [DataMember]
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// Descrição livre do registro. Por exemplo, uma descrição completa,
        /// com outros campos para a identificação do registro (ex.: Código)
        /// </summary>
        [IgnoreDataMember]
        public string InformacaoExtra
        {
            get { return FInformacaoExtra; }
            set { FInformacaoExtra = value; }
        }

        /// <summary>
        /// Data e Hora do registro (em UTC)
        /// </summary>
        [IgnoreDataMember]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            // Shows the Codigo inherited from the base type, not the observation or the free text.
            get { return this.Codigo; }
        }

        /// <summary>
        /// Linha1 to Linha20 are auto-properties that start as null, unlike the string backing
        /// fields above, which start empty.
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
        [DataMember]
        public string Linha6 { get; set; }
        [DataMember]
        public string Linha7 { get; set; }
        [DataMember]
        public string Linha8 { get; set; }
        [DataMember]
        public string Linha9 { get; set; }
        [DataMember]
        public string Linha10 { get; set; }
        [DataMember]
        public string Linha11 { get; set; }
        [DataMember]
        public string Linha12 { get; set; }
        [DataMember]
        public string Linha13 { get; set; }
        [DataMember]
        public string Linha14 { get; set; }
        [DataMember]
        public string Linha15 { get; set; }
        [DataMember]
        public string Linha16 { get; set; }
        [DataMember]
        public string Linha17 { get; set; }
        [DataMember]
        public string Linha18 { get; set; }
        [DataMember]
        public string Linha19 { get; set; }
        [DataMember]
        public string Linha20 { get; set; }
    } //-- class
}
