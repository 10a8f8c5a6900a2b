using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Memory size entry with a numeric value and a description used as its display text.
    /// </summary>
    public class RAMTO : AbstractTO
    {
        #region Atributos
        /// <summary>
        /// Starts at 0; the value is stored without checks, so negative sizes are accepted.
        /// </summary>
        private int FValor;
        #endregion

        #region Propriedades

        /// <summary>
        /// Propriedade referente a FValor0 (Valor)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FValor0 (Valor)
        /// </summary>
        public int Valor
        {
            get
            {
                return this.FValor;
            }

            set
            {
                this.FValor = value;
            }
        }

        /// <summary>
        /// Propriedade referente a FDescricao0 (Descrição)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FDescricao0 (Descrição)
        /// </summary>
        public string Descricao
        {
            get
            {
                return this.FDescricao;
            }

            set
            {
                this.FDescricao = value;
            }
        }

        /// <summary>
        /// Propriedade referente a FObservacao0 (Observação)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FObservacao0 (Observação)
        /// </summary>
        public string Observacao
        {
            get
            {
                return this.FObservacao;
            }

            set
            {
                this.FObservacao = value;
            }
        }

        /// <summary>
        /// Propriedade referente a FData0 (Data)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FData0 (Data)
        /// </summary>
        public DateTime Data
        {
            get
            {
                return this.FData;
            }

            set
            {
                this.FData = value;
            }
        }

        #endregion

        #region IMGTO Members

        /// <summary>
        /// Shows the description, not the numeric value, when listed.
        /// </summary>
        public override string DescricaoTO { get { return this.Descricao; } }

        #endregion

        #region Atributos
        /// <summary>
        /// Empty-string defaults keep Descricao and Observacao non-null until null is set
        /// explicitly.
        /// </summary>
        private string FDescricao = string.Empty;
        private string FObservacao = string.Empty;
        /// <summary>
        /// Set to the creation time when no date is given.
        /// </summary>
        private DateTime FData = DateTime.Now;
        #endregion
    }
}
