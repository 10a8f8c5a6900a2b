/*
 * Holds a description and a percentage for the PERCGLAC table, both in the data contract, plus a
 * Data timestamp that stays outside it.
 */
using System;
using Alnolor.Componentes.Utils;
using System.Runtime.Serialization;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns.TOs
{
	/// <summary>
	/// Responsável por amarzenar todos os atributos da tabela PERCGLAC.
	/// </summary>
    [DataContract, Serializable]
	public class PercentualGlaciamentoTO: AbstractTO
	{	
		#region Atributos.
		
		private decimal FPercentual;

        [DataMember]
        public String Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }
		[DataMember]
		public decimal Percentual
		{
			get { return FPercentual; }
			set { FPercentual = value; }
		}

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            // DescricaoTO returns Codigo, not Descricao.
            get { return this.Codigo; }
        }

        [IgnoreDataMember] public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }
		
		private String FDescricao = string.Empty;
        [IgnoreDataMember]
        private DateTime FData = DateTime.Now;
        #endregion
	}
}
