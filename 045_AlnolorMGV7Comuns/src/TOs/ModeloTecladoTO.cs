using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Keyboard model record; the description doubles as its display text through DescricaoTO.
    /// </summary>
    public class ModeloTecladoTO : AbstractTO
    {
        #region Propriedades

        /// <summary>
        /// Propriedade referente a FDescricao0 (Descrição do Modelo)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FDescricao0 (Descrição do Modelo)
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

        /// <summary>
        /// Propriedade referente a FObservacoes0 (Observações)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FObservacoes0 (Observações)
        /// </summary>
        public string Observacoes
        {
            get
            {
                return this.FObservacoes;
            }

            set
            {
                this.FObservacoes = value;
            }
        }

        #endregion

        #region IMGTO Members

        /// <summary>
        /// Returns the model description, so an unset model shows as an empty string rather than
        /// null.
        /// </summary>
        public override string DescricaoTO { get { return this.Descricao; } }

        #endregion

        #region Atributos
        private string FDescricao = String.Empty;
        /// <summary>
        /// Defaults to the moment of construction, so an unset date is never DateTime.MinValue.
        /// </summary>
        private DateTime FData = DateTime.Now;
        private string FObservacoes = String.Empty;
        #endregion

        #region Construtor

        /// <summary>
        /// Leaves all fields at their defaults: empty strings and the creation time.
        /// </summary>
        public ModeloTecladoTO()
        {
        }

        #endregion



    }
}
