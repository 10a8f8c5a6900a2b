/*
 * Tags a member with a TipoAppEnum value that is fixed once built, because the setter is private.
 */
using System;
namespace Alnolor.MGV7.Comuns.Enums
{
    public class TipoAppAtributte : Attribute
    {
        public TipoAppEnum ModoMGV {get; private set;}

        public TipoAppAtributte(TipoAppEnum valor)
        {
            this.ModoMGV = valor;
        }
    }
}
