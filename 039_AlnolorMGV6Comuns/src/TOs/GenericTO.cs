using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// General code, description and access record for lists and pickers.
    /// </summary>
    public class GenericTO : AbstractTO
    {
        #region Declaração de atributos

        private Int32 FCodigoInt = 0;
        private String FDescricao = String.Empty;
        private Boolean FAcesso = false;

        #endregion

        #region Declaração de properties

        public Int32 CodigoInt
        {
            get { return this.FCodigoInt; }
            set { this.FCodigoInt = value; }
        }
        public String Descricao
        {
            get { return this.FDescricao; }
            set { this.FDescricao = value; }
        }
        public Boolean Acesso
        {
            get { return this.FAcesso; }
            set { this.FAcesso = value; }
        }

        /// <summary>
        /// Allows any operation to attach a object to the current element.
        /// </summary>
        public object DadosAdicionais { get; set; }

        /// <summary>
        /// Override base class' one
        /// </summary>
        public override String DescricaoTO
        {
            get { return this.FDescricao; }
        }

        #endregion

        #region GenericTO construtors
        /// <summary>
        /// Basic constructor
        /// </summary>
        public GenericTO() : base() { }

        /// <summary>
        /// Simplified constructor
        /// </summary>
        /// <param name="codigo">Codigo / Value</param>
        /// <param name="descricao">Descrição / Descrição</param>
        public GenericTO(String codigo, String descricao)
        {
            Codigo = codigo;
            Descricao = descricao;
        }
        #endregion
    }
}
