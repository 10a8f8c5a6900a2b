/*
 * Links one tare code to one item code as two plain int properties.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class TaraItemTO : AbstractTO
    {
        private int _codigoTara;
        private int _codigoItem;

        /// <summary>
        /// Named CodigoDaTara while its field is _codigoTara; both hold the same value.
        /// </summary>
        public int CodigoDaTara
        {
            get { return _codigoTara; }
            set { _codigoTara = value; }
        }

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
