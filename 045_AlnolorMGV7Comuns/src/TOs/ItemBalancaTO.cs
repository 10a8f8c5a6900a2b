using System;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Classe que representa a associação de itens e balanças do MGV7
    /// </summary>
    [Serializable]
    [DataContract]
    public class ItemBalancaTO : AbstractTO
    {
        #region "Variáveis de uso interno"
        /// <summary>Armazena o código da balança associada</summary>
        private Int32 FCodigoBalanca;

        /// <summary>Armazena o código do item associado</summary>
        private Int32 FCodigoItem;

        /// <summary>Armazena o estado do item associado</summary>
        private EstadoItemBalancaEnum FEstado;

        /// <summary>Armazena indicador de associacao manual</summary>
        private Boolean FManual;
        #endregion

        #region "Propriedades do TO"
        /// <summary>
        /// Recupera o código da balança
        /// </summary>
        [DataMember]
        public Int32 CodigoBalanca
        {
            get { return this.FCodigoBalanca; }
            set { this.FCodigoBalanca = value; }
        }

        /// <summary>
        /// Recupera o código do item associado
        /// </summary>
        [DataMember]
        public Int32 CodigoItem
        {
            get { return this.FCodigoItem; }
            set { this.FCodigoItem = value; }
        }

        /// <summary>
        /// Recupera o estado do item associado
        /// </summary>
        [DataMember]
        public EstadoItemBalancaEnum Estado
        {
            get { return this.FEstado; }
            set { this.FEstado = value; }
        }

        /// <summary>
        /// Recupera o indicador de associação manual
        /// </summary>
        [DataMember]
        public Boolean Manual
        {
            // This marks an association that was made by hand, as opposed to one created
            // automatically.
            get { return this.FManual; }
            set { this.FManual = value; }
        }
        #endregion

        #region "Sobrecarga de métodos"

        /// <summary>
        /// Monta o texto para o campo DescricaoTO.
        /// </summary>
        public override string DescricaoTO
        {
            // Reading DescricaoTO on this type always throws, so any generic code that shows or
            // logs TOs by their description will fail when it reaches an ItemBalancaTO.
            get { throw new Exception("The method or operation is not implemented."); }
        }
        #endregion
    }
}
