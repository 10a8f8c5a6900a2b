using System;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Classe que representa o objeto Som .<br></br>
    /// Utilizada para realizar transferencia dos dados entre Controller e a classe de negocio .<br></br>
    /// Propridades:<br></br>
    /// Observacao  -  Observação<br></br>
    /// Tipo  - Tipo som<br></br>
    /// Slots  - Slots<br></br>
    /// Dados - Armazena o som em bytes
    /// Data  - Data<br></br>
    /// </summary>
    public class SomTO : AbstractTO
    {
        #region Campos
        private string FObservacao = string.Empty;
        /// <summary>
        /// Zero is assigned through the implicit conversion of a zero literal to an enum, so it is
        /// the member with value 0 even if no named member has that value.
        /// </summary>
        private TipoSomEnum FTipo = 0;
        private int FSlots = 0;
        /// <summary>
        /// Starts as a one-byte array rather than null or empty, so a new instance reports one byte
        /// of sound data until Dados is replaced.
        /// </summary>
        private byte[] FDados = new byte[1];
        private DateTime FData = DateTime.Now;
        #endregion

        #region Propriedades
        /// <summary>
        /// Observacao  -  Observação
        /// </summary>
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// Tipo  -  Tipo som
        /// </summary>
        public TipoSomEnum Tipo
        {
            get { return FTipo; }
            set { FTipo = value; }
        }

        /// <summary>
        /// Slots   - Slots
        /// </summary>
        public int Slots
        {
            get { return FSlots; }
            set { FSlots = value; }
        }

        /// <summary>
        /// Dados  - Armazena o som em bytes
        /// </summary>
        public byte[] Dados
        {
            get { return FDados; }
            set { FDados = value; }
        }

        /// <summary>
        /// Data  - Data
        /// </summary>
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        public override string DescricaoTO
        {
            // Returns the inherited Codigo, which makes the code serve as the sound's label.
            get { return Codigo; }
        }
        #endregion
    }
}
