/*
 * Lists EnumTipoMidia values on an enum field through a params constructor. Applying it with no
 * arguments stores an empty array.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class MidiasAceitasAttribute : Attribute
    {
        public EnumTipoMidia[] enumTipoMidia;

        public MidiasAceitasAttribute(params EnumTipoMidia[] enumTipoMidia)
        {
            this.enumTipoMidia = enumTipoMidia;
        }
    }
}
