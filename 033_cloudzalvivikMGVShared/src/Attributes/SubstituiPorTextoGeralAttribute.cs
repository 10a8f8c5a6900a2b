/*
 * Marker attribute whose static lookup reports whether an enum member carries it.
 */
using System;
using System.Reflection;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class SubstituiPorTextoGeralAttribute : Attribute
    {
        public SubstituiPorTextoGeralAttribute()
        {
        }

        public static bool RecuperaAtributo(System.Enum valor)
        {
            // Starts empty so that a value whose ToString matches no field, such as an undefined
            // number, reads as unmarked instead of throwing.
            var atributo = new SubstituiPorTextoGeralAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (SubstituiPorTextoGeralAttribute[])field.GetCustomAttributes(typeof(SubstituiPorTextoGeralAttribute), false);
            }

            return atributo.Length != 0;
        }
    }
}
