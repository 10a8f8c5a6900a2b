/*
 * Serializable record linking a scale code to an item code, both plain int fields that default to
 * 0 until set, with no checks between them.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    public class BalancaItemDesativadoTO : AbstractTO
    {
        private int _codigoBalanca;

        public int CodigoDaBalanca
        {
            get { return _codigoBalanca; }
            set { _codigoBalanca = value; }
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
