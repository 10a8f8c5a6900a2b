using System;
using System.Xml.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Classe que representa o objeto Tipo de acesso .<br></br>
    /// Utilizada para realizar transferencia dos dados entre Controller e a classe de negocio .<br></br>
    /// Propridades:<br></br>
    /// CodTradDescricao  - Indica o codigo da descricao do tipo de acesso<br></br>
    /// Data  - Data<br></br>
    /// </summary>
    public class TipoAcessoTO : AbstractTO
    {
        #region Campos
        /// <summary>
        /// Every new instance starts at code 0 with the creation time as its date.
        /// </summary>
        private int FCodTradDescricao = 0;
        private DateTime FData = DateTime.Now;
        #endregion

        #region Propriedade
        /// <summary>
        /// CodTradDescricao  - Indica o codigo da descricao do tipo de acesso
        /// </summary>
        public int CodTradDescricao
        {
            get { return FCodTradDescricao; }
            set { FCodTradDescricao = value; }
        }

        /// <summary>
        /// Data  - Data
        /// </summary>
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Always empty; the access type has no description of its own here.
        /// </summary>
        public override string DescricaoTO
        {
            get { return string.Empty; }
        }
        #endregion
    }
}
