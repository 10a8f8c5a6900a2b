/*
 * Attaches zero or more EnumTipoHardKey values; with no AttributeUsage, it is not limited to
 * fields.
 */
using System;
using Alnolor.MGV6.Comuns.Enums;


namespace Alnolor.MGV6.Comuns.Atributos
{
    public class TipoHardKeyAttribute : Attribute
    {
        public EnumTipoHardKey[] TiposHardKey { get; private set; }

        public TipoHardKeyAttribute(params EnumTipoHardKey[] valor)
        {
            TiposHardKey = valor;
        }

    }
}
