/*
 * Marker attribute on enum members, detected through the GetAttributeOfType extension from the
 * Microsoft.OpenApi library rather than a direct GetField lookup.
 */
using Microsoft.OpenApi.Extensions;
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class ProcessoPendenteAttribute : Attribute
    {
        public ProcessoPendenteAttribute()
        {
        }

        public static bool RecuperaAtributo(System.Enum valor)
        {
            return valor.GetAttributeOfType<ProcessoPendenteAttribute>() != null;
        }
    }
}
