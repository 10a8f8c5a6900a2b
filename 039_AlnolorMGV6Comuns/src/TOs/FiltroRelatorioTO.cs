/*
 * Groups the criteria for a report query. It does not derive from AbstractTO. The nullable codes
 * stay null until a value is chosen, while the flags, dates and view mode hold concrete defaults.
 * Operadores starts as an empty list, but ListaDepartamento and Ordenacao start null, so consumers
 * must treat the two kinds of collection differently.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
	/// <summary>
	/// Descrição resumida de FiltroRelatorioTO.
	/// </summary>
	public class FiltroRelatorioTO
	{
		#region Declaração de atributos
	
		//int variables
		private Int32?				FCodBalanca				= null;
		/// <summary>
		/// Nullable, so "no value" (null) stays distinct from a real code 0.
		/// </summary>
		private Int32?				FCodDepartamentoBalanca	= null;
		private Int32?				FCodDepartamentoItem	= null;
		private Int32?				FCodItem				= null;
		private PerformanceEnum		FPerformance			= PerformanceEnum.Menu;
		
		//bool variables
		private Boolean				FTodasBalancas			= false;
		/// <summary>
		/// Each of these flags defaults to false, and no code here ties any flag to the nullable
		/// codes.
		/// </summary>
		private Boolean				FTodosDias				= false;
		private Boolean				FTodosItens				= false;
		private Boolean				FOcorrencia				= false;
		private Boolean				FPesoMedio				= false;
		private Boolean				FRelatorioInfoExtItem	= false;
		
		//datetime variables
		private DateTime			FDataFim				= DateTime.Now;
		/// <summary>
		/// FDataFim and FDataInicio each read DateTime.Now on their own, FDataFim first in
		/// declaration order, so the two defaults may differ by a few ticks.
		/// </summary>
		private DateTime			FDataInicio				= DateTime.Now;

        //lista
        private List<String> FOperadores = new List<String>();
        /// <summary>
        /// Starts as the enum value 0, whatever member, if any, has that value.
        /// </summary>
        private VisualizacaoEnum FVisualizacao = 0;
        /// <summary>
        /// Null, unlike FOperadores, so a consumer must check it before enumerating.
        /// </summary>
        private List<Int32> FListaDepartamento = null;
        /// <summary>
        /// Null until a sort order is assigned.
        /// </summary>
        private string FOrdenacao = null;

		#endregion

		#region Declaração de propriedades

		//bool properties
		public Int32? CodBalanca
		{
			get { return this.FCodBalanca; }
			set { this.FCodBalanca = value; }
		}
		public Int32? CodDepartamentoBalanca
		{
			get { return this.FCodDepartamentoBalanca; }
			set { this.FCodDepartamentoBalanca = value; }
		}
		public Int32? CodDepartamentoItem
		{
			get { return this.FCodDepartamentoItem; }
			set { this.FCodDepartamentoItem = value; }
		}
		public Int32? CodItem
		{
			get { return this.FCodItem; }
			set { this.FCodItem = value; }
		}
		public DateTime DataFim
		{
			get { return this.FDataFim; }
			set { this.FDataFim = value; }
		}
		public DateTime DataInicio
		{
			get { return this.FDataInicio; }
			set { this.FDataInicio = value; }
		}
		/// <summary>
		/// Defaults to PerformanceEnum.Menu.
		/// </summary>
		public PerformanceEnum Performance
		{
			get { return this.FPerformance; }
			set { this.FPerformance = value; }
		}
		public Boolean TodasBalancas
		{
			get { return this.FTodasBalancas; }
			set { this.FTodasBalancas = value; }
		}
		public Boolean TodosDias
		{
			get { return this.FTodosDias; }
			set { this.FTodosDias = value; }
		}
		public Boolean TodosItens
		{
			get { return this.FTodosItens; }
			set { this.FTodosItens = value; }
		}
		public Boolean Ocorrencia
		{
			get { return this.FOcorrencia; }
			set { this.FOcorrencia = value; }
		}
		public Boolean PesoMedio
		{
			get { return this.FPesoMedio; }
			set { this.FPesoMedio = value; }
		}        
		public VisualizacaoEnum Visualizacao
		{
			get { return this.FVisualizacao; }
			set { this.FVisualizacao = value; }
		}
				
		/// <summary>
		/// May return null, because the field is never initialized to a list.
		/// </summary>
		public List<Int32> ListaDepartamento
		{
			get { return this.FListaDepartamento; }
			set { this.FListaDepartamento = value; }
		}

        public string Ordenacao
        {
            get { return this.FOrdenacao; }
            set { this.FOrdenacao = value; }
        }

        public Boolean RelatorioInfoExtItem
        {
            get { return this.FRelatorioInfoExtItem; }
            set { this.FRelatorioInfoExtItem = value; }
        }

        /// <summary>
        /// Starts as an empty list. The setter also accepts null, which replaces it.
        /// </summary>
        public List<String> Operadores
        {
            get { return this.FOperadores; }
            set { this.FOperadores = value; }
        }

        /// <summary>
        /// The auto-properties below default to false or null.
        /// </summary>
        public Boolean ModoQuebra { get; set; }

        /// <summary>
        /// Lote de Transacoes
        /// </summary>
        public string LoteTransacaoes { get; set; }

        /// <summary>
        /// Mostar transacoes canceladas
        /// </summary>
        public bool TransacoesCanceladas { get; set; }

		#endregion
	}
}
