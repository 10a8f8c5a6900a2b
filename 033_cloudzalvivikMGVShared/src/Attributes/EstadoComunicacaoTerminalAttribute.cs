/*
 * Marks enum members as terminal states and lets callers ask, through reflection, whether a given
 * enum value carries that mark.
 */
using System;
using System.Xml.Serialization;

namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EstadoComunicacaoTerminalAttribute : Attribute
    {
        public EstadoComunicacaoTerminalAttribute()
        {

        }

        public static bool IsTerminal(System.Enum valor)
        {
            // The lookup goes by the value's text name. An undefined number or a combined flags
            // value matches no field, so the check returns false.
            System.Reflection.FieldInfo fi = valor.GetType().GetField(valor.ToString());
            if (fi == null)
                return false;
            return fi.IsDefined(typeof(EstadoComunicacaoTerminalAttribute), false);
        }
    }
}
