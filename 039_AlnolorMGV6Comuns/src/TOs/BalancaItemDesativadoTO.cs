/*
 * Pairs a scale code with an item code, both starting at 0, in a type marked Serializable, so
 * binary serialization keeps both explicit fields.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    [Serializable()]    
    public class BalancaItemDesativadoTO : AbstractTO
    {
        private int _codigoBalanca = 0;
       
        public int CodigoDaBalanca 
        {
          get { return _codigoBalanca; }
            set { _codigoBalanca = value; }
        }
        
        private int _codigoItem = 0;
        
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
