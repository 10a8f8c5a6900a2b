/*
 * Serializable TO that links a supplier code to an item code.
 */
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    public class FornecedorItemTO : AbstractTO
    {
        #region AbstractTO

        /// <summary>
        /// IgnoreDataMember makes data-contract serialization skip this derived text. The text is
        /// rebuilt from CodigoDoFornecedor, so a code of 15 gives "15".
        /// </summary>
        [IgnoreDataMember]
        public override String DescricaoTO
        {
            get { return CodigoDoFornecedor.ToString(); }
        }

        #endregion AbstractTO

        public FornecedorItemTO() : base()
        {
        }

        public Int32 CodigoDoFornecedor
        {
            get;
            set;
        }

        public Int32 CodigoItem
        {
            get;
            set;
        }
    }
}
