/*
 * Transfer object that holds only a description, supplied at construction and returned as
 * DescricaoTO.
 */
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class VazioTO : AbstractTO
    {
        #region Construtor

        #region Membros

        private string FDescricao = string.Empty;

        #endregion

        /// <summary>
        /// A null descricao replaces the empty-string default, so DescricaoTO can return null.
        /// </summary>
        public VazioTO(string descricao)
        {
            FDescricao = descricao;
        }

        #endregion

        #region AbstractTO

        public override string DescricaoTO
        {
            get { return FDescricao; }
        }

        #endregion
    }
}
