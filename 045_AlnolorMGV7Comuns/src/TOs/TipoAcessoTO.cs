using System;
using System.Data.Common;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Holds one access type. CodTradDescricao starts at 0, and Data is set to the creation time
    /// until it is loaded or assigned.
    /// </summary>
    public class TipoAcessoTO : AbstractTO
    {
        private DateTime FData = DateTime.Now;

        private int FCodTradDescricao = 0;
        public int CodTradDescricao
        {
            get
            {
                return FCodTradDescricao;
            }
            set
            {
                FCodTradDescricao = value;
            }
        }

        /// <summary>
        /// Data de alteração do registro que é utilizado no campo de log de auditoria
        /// </summary>
        public DateTime Data
        {
            get
            {
                return FData;
            }
            set
            {
                FData = value;
            }
        }

        #region - Propriedades Abstratas -
        /// <summary>
        /// Descrição padrão para ser utilizada nos forms de tela ou alguma outra exibição de informação fora da TO.
        /// </summary>
        public override string DescricaoTO
        {
            // Access types provide no display text, so this always returns an empty string.
            get { return string.Empty; }
        }
        #endregion
    }
}
