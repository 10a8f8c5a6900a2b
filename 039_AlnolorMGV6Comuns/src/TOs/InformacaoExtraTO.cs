/*
 * Holds a record with an Observacao text, twenty line strings and two local-only values, and
 * decides which of them each serializer carries. Members marked [DataMember] go through the data
 * contract. InformacaoExtra and Data are dropped by both the contract and [Serializable]
 * formatting, so they live only in the instance that set them.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
	[Serializable()]
    [DataContract]
    public class InformacaoExtraTO : EntidadeComLinhasAbstractTO
	{
		private string FObservacao = string.Empty;

        [DataMember]
        public string Observacao
		{
			set { FObservacao = value; }
			get { return FObservacao; }
		}

        /// <summary>
        /// Because this field is [NonSerialized] and its property is [IgnoreDataMember], a
        /// deserialized copy does not get the sender's text. Neither serializer runs field
        /// initializers, so the copy holds null rather than empty.
        /// </summary>
        [NonSerialized] 
        private string FInformacaoExtra = string.Empty;

        /// <summary>
        /// The initializer stamps the construction time. A received copy holds DateTime.MinValue
        /// instead, because this value is never transmitted.
        /// </summary>
        [NonSerialized] 
        private DateTime FData = DateTime.Now;

        [IgnoreDataMember]
        public string InformacaoExtra
		{
			set { FInformacaoExtra = value; }
			get { return FInformacaoExtra; }
		}

        [IgnoreDataMember]
        public DateTime Data
		{
			set { FData = value; }
			get { return FData; }
		}

        [IgnoreDataMember]
        public override string DescricaoTO
		{
			get { return Codigo;}
		}

        /// <summary>
        /// Unlike Observacao, the Linha properties have no initializer, so an unset line is null,
        /// not empty.
        /// </summary>
        [DataMember]
        public string Linha1 { set; get; }

        [DataMember]
        public string Linha2 { set; get; }

        [DataMember]
        public string Linha3 { set; get; }

        [DataMember]
        public string Linha4 { set; get; }

        [DataMember]
        public string Linha5 { set; get; }

        [DataMember]
        public string Linha6 { set; get; }

        [DataMember]
        public string Linha7 { set; get; }

        [DataMember]
        public string Linha8 { set; get; }

        [DataMember]
        public string Linha9 { set; get; }

        [DataMember]
        public string Linha10 { set; get; }
        [DataMember]
        public string Linha11 { set; get; }
        [DataMember]
        public string Linha12 { set; get; }
        [DataMember]
        public string Linha13 { set; get; }
        [DataMember]
        public string Linha14 { set; get; }
        [DataMember]
        public string Linha15 { set; get; }
        [DataMember]
        public string Linha16 { set; get; }
        [DataMember]
        public string Linha17 { set; get; }
        [DataMember]
        public string Linha18 { set; get; }
        [DataMember]
        public string Linha19 { set; get; }
        [DataMember]
        public string Linha20 { set; get; }
    }
}
