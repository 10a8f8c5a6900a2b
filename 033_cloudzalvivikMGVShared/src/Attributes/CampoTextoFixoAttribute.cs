/*
 * Marker attribute whose static lookup reports whether an enum member carries it.
 */
using System;
using System.Reflection;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class CampoTextoFixoAttribute : Attribute
    {
        public CampoTextoFixoAttribute()
        {
        }

        public static bool RecuperaAtributo(System.Enum valor)
        {
            var atributo = new CampoTextoFixoAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (CampoTextoFixoAttribute[])field.GetCustomAttributes(typeof(CampoTextoFixoAttribute), false);
            }

            // True only when the member's field exists and has the attribute. Undefined values
            // keep the empty placeholder and give false.
            return atributo.Length != 0;
        }
    }
}
