/*
 * Holds one row of a report query result. Codes and descriptions are strings and start null.
 * Weights are double, average weight and prices are decimal, and counts are Int32. Each property
 * only reads and writes its field, so no value here is computed from another.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
	/// <summary>
	/// Descrição resumida de ResultadoConsultaRelatorioTO.
	/// </summary>
	public class ResultadoConsultaRelatorioTO : AbstractTO
	{
		#region Declaração de atributos

		//string variables
		private String FCodBalanca;
		private String FCodDepBalanca;
		private String FDescDepBalanca;
		private String FCodDepItem;
		private String FDescItem;
		private String FDescDepItem;
		private String FCodItem;
		/// <summary>
		/// Holds DateTime.MinValue until assigned. MesAno is a separate string and is not derived
		/// from it.
		/// </summary>
		private DateTime FData;
		private String FMesAno;
		private Int32 FEtiquetasImpressas;
		private Int32 FHora;
		/// <summary>
		/// Kept apart from FHora. Setting one does not update the other.
		/// </summary>
		private string FHoraStr;
		private Int32 FOcorrencia;
		private double FPesoEntrada;
		/// <summary>
		/// The Mensal fields are independent values, not sums of the matching non-monthly fields.
		/// </summary>
		private double FPesoEntradaMensal;
		private double FPesoSaida;
		private double FPesoSaidaMensal;
		private double FPesoAcumulado;
		private double FPesoMensal;
		/// <summary>
		/// Stored as Int32, so it has no fractional part, unlike the double weights.
		/// </summary>
		private Int32 FPesoMaximoAtingido;
		/// <summary>
		/// Decimal. Nothing here computes it from PesoAcumulado and QtdAcumulada.
		/// </summary>
		private Decimal FPesoMedio;
		private Decimal FPreco;
		/// <summary>
		/// Independent of FPreco, like the other Mensal fields.
		/// </summary>
		private Decimal FPrecoMensal;
		private Int32 FQtdAcumulada;
		private Int32 FTolerancia;
		private Int32 FTransacoes;
		private double FPesoTransacao;

		#endregion

		#region Declaração de propriedades

		public String CodBalanca
		{
			get { return this.FCodBalanca; }
			set { this.FCodBalanca = value; }
		}
		public String CodDepBalanca
		{
			get { return this.FCodDepBalanca; }
			set { this.FCodDepBalanca = value; }
		}
		public String DescDepBalanca
		{
			get { return this.FDescDepBalanca; }
			set { this.FDescDepBalanca = value; }
		}
		public String CodDepItem
		{
			get { return this.FCodDepItem; }
			set { this.FCodDepItem = value; }
		}
		public String DescItem
		{
			get { return this.FDescItem; }
			set { this.FDescItem = value; }
		}
		public String DescDepItem
		{
			get { return this.FDescDepItem; }
			set { this.FDescDepItem = value; }
		}
		public String CodItem
		{
			get { return this.FCodItem; }
			set { this.FCodItem = value; }
		}
		public DateTime Data
		{
			get { return this.FData; }
			set { this.FData = value; }
		}
		public String MesAno
		{
			get { return this.FMesAno; }
			set { this.FMesAno = value; }
		}
		public Int32 EtiquetasImpressas
		{
			get { return this.FEtiquetasImpressas; }
			set { this.FEtiquetasImpressas = value; }
		}
		public Int32 Hora
		{
			get { return this.FHora; }
			set { this.FHora = value; }
		}
		public Int32 Ocorrencia
		{
			get { return this.FOcorrencia; }
			set { this.FOcorrencia = value; }
		}
		public Double PesoEntrada
		{
			get { return this.FPesoEntrada; }
			set { this.FPesoEntrada = value; }
		}
		public Double PesoEntradaMensal
		{
			get { return this.FPesoEntradaMensal; }
			set { this.FPesoEntradaMensal = value; }
		}
		public Double PesoSaida
		{
			get { return this.FPesoSaida; }
			set { this.FPesoSaida = value; }
		}
		public Double PesoSaidaMensal
		{
			get { return this.FPesoSaidaMensal; }
			set { this.FPesoSaidaMensal = value; }
		}
		public Double PesoAcumulado
		{
			get { return this.FPesoAcumulado; }
			set { this.FPesoAcumulado = value; }
		}
		public Double PesoMensal
		{
			get { return this.FPesoMensal; }
			set { this.FPesoMensal = value; }
		}
		public Int32 PesoMaximoAtingido
		{
			get { return this.FPesoMaximoAtingido; }
			set { this.FPesoMaximoAtingido = value; }
		}
		public Decimal PesoMedio
		{
			get { return this.FPesoMedio; }
			set { this.FPesoMedio = value; }
		}
		public Decimal Preco
		{
			get { return this.FPreco; }
			set { this.FPreco = value; }
		}
		
		public Decimal PrecoMensal
		{
			get { return this.FPrecoMensal; }
			set { this.FPrecoMensal = value; }
		}
		public Int32 QtdAcumulada
		{
			get { return this.FQtdAcumulada; }
			set { this.FQtdAcumulada = value; }
		}
		public Int32 Tolerancia
		{
			get { return this.FTolerancia; }
			set { this.FTolerancia = value; }
		}
		public Int32 Transacoes
		{
			get { return this.FTransacoes; }
			set { this.FTransacoes = value; }
		}
		public Double PesoTransacao
		{
			get { return this.FPesoTransacao; }
			set { this.FPesoTransacao = value; }
		}
		public string HoraStr
		{
			get { return this.FHoraStr; }
			set { this.FHoraStr = value; }
		}
		/// <summary>
		/// Esta propriedade informa quando um dos objetos de classe deriada a 
		/// AbstractTO possui alguma descrição para informar o usuário;
		/// Caso isto não seja necessário retorne o nome da tabela que o objeto 
		/// está encapsulando.
		/// </summary>
		public override String DescricaoTO
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		#endregion
	}
}
