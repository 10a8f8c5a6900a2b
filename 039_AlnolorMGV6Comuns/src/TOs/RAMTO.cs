/*
 * Represents a memory amount option with an integer value, a description and a remark. The
 * description is used as its display text.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class RAMTO : AbstractTO
    {
        #region "Campos | Propriedades"
        private Int32 FValor = 0;
        public Int32 Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }

        private String FDescricao = String.Empty;
        public String Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        private String FObservacao = String.Empty;
        public String Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// Set to the time this instance is constructed, unless it is assigned later.
        /// </summary>
        private DateTime FData = DateTime.Now;
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }
        #endregion

        #region Métodos

        public override string DescricaoTO
        {
            get { return Descricao; }
        }
        #endregion
    }
}
