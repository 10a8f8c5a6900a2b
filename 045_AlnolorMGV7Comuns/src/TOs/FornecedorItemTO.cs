using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Serializable link between a supplier code and an item code, held in plain int fields that
    /// are 0 until set.
    /// </summary>
    [Serializable]
    public class FornecedorItemTO : AbstractTO
    {

        private int _codigoFornecedor;

        public int CodigoDoFornecedor
        {
            get { return _codigoFornecedor; }
            set { _codigoFornecedor = value; }
        }

        private int _codigoItem;

        public int CodigoItem
        {
            get { return _codigoItem; }
            set { _codigoItem = value; }
        }


        public override string DescricaoTO
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }
}
