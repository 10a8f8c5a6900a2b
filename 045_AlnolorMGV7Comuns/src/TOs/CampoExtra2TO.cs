/*
 * Holds a second text field of up to five lines. Observacao and the five lines are DataContract
 * members, Dados and Data are left out of both serializers, and DescricaoTO returns the inherited
 * Codigo.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
	[Serializable]
	[DataContract]
	public class CampoExtra2TO : EntidadeComLinhasAbstractTO
	{
		private string FObservacao = string.Empty;
		[NonSerialized]
		private string FDados = string.Empty;
		/// <summary>
		/// Local time at construction only; after deserialization this is the default DateTime.
		/// </summary>
		[NonSerialized]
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

		[IgnoreDataMember]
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
	}
}
