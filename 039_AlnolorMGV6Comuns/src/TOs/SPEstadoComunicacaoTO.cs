/*
 * Holds the communication progress of one scale. It does not derive from AbstractTO. The scale is
 * a string and the state code is a plain Int32, whereas ConfComBalancaTO uses
 * EstadoComunicacaoBalancaEnum, so moving data between them needs a cast. Progress and code start
 * at 0, descriptions start empty and the date starts at DateTime.MinValue.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
	/// <summary>
	/// Sumário descritivo para SPEstadoComunicaoTO
	/// </summary>
	public class SPEstadoComunicacaoTO
	{
		#region Declaração de atributos

		//string variables
		private String FBalanca = String.Empty;
		private Int32 FPercentualProgresso = 0;
		/// <summary>
		/// Plain integer with no range check, so any value is accepted.
		/// </summary>
		private Int32 FCodigoEstado = 0;
		private String FDescricaoEstado = String.Empty;
		private DateTime FDataProcessamento;

		#endregion

		#region Declaração de propriedades

		//declaração de properties
		public String Balanca
		{
			get { return this.FBalanca; }
			set { this.FBalanca = value; }
		}
		public Int32 PercentualProgresso
		{
			get { return this.FPercentualProgresso; }
			set { this.FPercentualProgresso = value; }
		}
        public Int32 CodigoEstado
		{
			get { return this.FCodigoEstado; }
			set { this.FCodigoEstado = value; }
		}
		public String DescricaoEstado
		{
			get { return this.FDescricaoEstado; }
			set { this.FDescricaoEstado = value; }
		}
		public DateTime DataProcessamento
		{
			get { return this.FDataProcessamento; }
			set { this.FDataProcessamento = value; }
		}

		#endregion

	}
}
