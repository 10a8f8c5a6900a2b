/*
 * Stores a glazing percentage, as a decimal, with its description; both go in the data contract.
 * Data starts at the creation time and is not part of the data contract. DescricaoTO returns the
 * inherited Codigo.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// classe que implementa a entidade PERCENTUALGLACIAMENTO
    /// </summary>
    [DataContract]
    [Serializable]
    public class PercentualGlaciamentoTO : AbstractTO
    {
        #region Propriedades

        [DataMember]
        public String Descricao
        {
            get { return this.FDescricao; }
            set { this.FDescricao = value; }
        }

        [DataMember]
        public decimal Percentual
        {
            get { return this.FPercentual; }
            set { this.FPercentual = value; }
        }

        [IgnoreDataMember]
        public override String DescricaoTO
        {
            get { return Codigo; }
        }

        [IgnoreDataMember]
        public DateTime Data
        {
            get { return this.FData; }
            set { this.FData = value; }
        }
        #endregion

        #region Variaveis internas

        private String FDescricao = String.Empty;
        [IgnoreDataMember]
        private DateTime FData = DateTime.Now;
        /// <summary>
        /// Has no initializer, so it starts at 0.
        /// </summary>
        private decimal FPercentual;
        #endregion
    }
}
