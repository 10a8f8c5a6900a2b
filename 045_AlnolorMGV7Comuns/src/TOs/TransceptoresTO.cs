using System;

using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Transceiver record; the observation is its display text.
    /// </summary>
    public class TransceptoresTO : AbstractTO
    {
        #region Propriedades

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
        /// Propriedade referente a FEnderecoIP0 (Endereço IP)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FEnderecoIP0 (Endereço IP)
        /// </summary>
        public string EnderecoIP
        {
            get
            {
                return this.FEnderecoIP;
            }

            set
            {
                this.FEnderecoIP = value;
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
        /// Propriedade referente a FPosicionamento0 (Posicionamento)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FPosicionamento0 (Posicionamento)
        /// </summary>
        public string Posicionamento
        {
            get
            {
                return this.FPosicionamento;
            }

            set
            {
                this.FPosicionamento = value;
            }
        }

        /// <summary>
        /// Propriedade referente a FTipo0 (Tipo)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FTipo0 (Tipo)
        /// </summary>
        public TipoTransceptorEnum Tipo
        {
            get
            {
                return this.FTipo;
            }

            set
            {
                this.FTipo = value;
            }
        }

        #endregion

        #region IMGTO Members

        /// <summary>
        /// May return null, since FObservacao has no default value.
        /// </summary>
        public override string DescricaoTO { get { return this.Observacao; } }

        #endregion

        #region Atributos
        /// <summary>
        /// No initializer, unlike FPosicionamento, so Observacao and EnderecoIP start as null.
        /// </summary>
        private string FObservacao;
        private string FEnderecoIP;
        /// <summary>
        /// Set to the creation time when no date is given.
        /// </summary>
        private DateTime FData = DateTime.Now;
        private string FPosicionamento = string.Empty;
        /// <summary>
        /// Starts at the enum's zero value.
        /// </summary>
        private TipoTransceptorEnum FTipo;
        #endregion
    }
}
