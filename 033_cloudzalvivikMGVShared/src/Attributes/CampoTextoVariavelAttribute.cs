/*
 * Marker attribute read back by reflection to tell whether an enum member is flagged with it.
 */
using System;
using System.Reflection;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class CampoTextoVariavelAttribute : Attribute
    {
        public CampoTextoVariavelAttribute()
        {
        }

        public static bool RecuperaAtributo(System.Enum valor)
        {
            // Starts empty so that a value with no matching field, such as an undefined number,
            // reads as unmarked rather than throwing.
            var atributo = new CampoTextoVariavelAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (CampoTextoVariavelAttribute[])field.GetCustomAttributes(typeof(CampoTextoVariavelAttribute), false);
            }

            return atributo.Length != 0;
        }
    }
}
