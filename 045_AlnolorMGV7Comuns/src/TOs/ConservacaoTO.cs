/*
 * Holds a text entry of up to ten lines for exchange. Observacao and Linha1 to Linha10 are
 * DataContract members, Dados is kept out of both serializers, and the description shown is the
 * inherited Codigo.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
	[Serializable]
	[DataContract]
	public class ConservacaoTO : EntidadeComLinhasAbstractTO
	{
		private string FObservacao = string.Empty;
		[NonSerialized]
		private string FDados = string.Empty;
		/// <summary>
		/// Unlike Dados, this field has no NonSerialized, so binary serialization keeps its value,
		/// while the DataContract, where Data is ignored, does not.
		/// </summary>
		private DateTime FData = DateTime.Now;

		[DataMember]
        public string Observacao
		{
			get { return this.FObservacao; }
			set { this.FObservacao = value; }
		}

		[IgnoreDataMember]
		public string Dados
		{
			get { return this.FDados; }
			set { this.FDados = value; }
		}

		[IgnoreDataMember]
		public DateTime Data
		{
			get { return this.FData; }
			set { this.FData = value; }
		}

		public override string DescricaoTO
		{
			get { return this.Codigo; }
		}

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
	}
}
