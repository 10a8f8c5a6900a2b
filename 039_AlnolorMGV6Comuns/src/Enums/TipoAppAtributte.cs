/*
 * Attribute with default usage rules that tags a target with one TipoAppEnum value, read-only
 * after construction.
 */
using System;

namespace Alnolor.MGV6.Comuns.Enums
{
    
    public class TipoAppAtributte : Attribute
    {
        public TipoAppEnum ModoMGV { get; private set; }
      
        public TipoAppAtributte(TipoAppEnum valor)
        {
            ModoMGV = valor;
        }
    }
}
