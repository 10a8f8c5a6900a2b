/*
 * Carries the date used when cancelling loads; until DataCancelamento is set it holds
 * default(DateTime), DateTime.MinValue, so callers must assign it.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Estrutura para cancelar as cargas
    /// </summary>
    public class CancelaCargaTO : AbstractTO
    {
        #region METODO

        private DateTime dataCancelamento;

        /// <summary>
        /// Data do cancelamento
        /// </summary>
        public DateTime DataCancelamento
        {
            get
            {
                return this.dataCancelamento;
            }
            set
            {
                this.dataCancelamento = value;
            }
        }

        public override string DescricaoTO
        {
            get { throw new NotImplementedException(); }
        }

        #endregion
    }
}
