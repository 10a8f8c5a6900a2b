/*
 * Marks enum fields, and RecuperaAttribute reports true only when the given value's field carries
 * the marker.
 */
using System;

namespace Alnolor.MGV7.Comuns.Atributos
{
    [AttributeUsage(AttributeTargets.Field)]
    public class MedidaCaseiraIncompativelComChileAttribute : Attribute
    {
        /// <summary>
        /// Recupera o valor do atributo.
        /// </summary>
        public static bool RecuperaAttribute(Enum valor)
        {
            // An undefined enum value has no named field, so GetField returns null and the chain
            // throws.
            if (((MedidaCaseiraIncompativelComChileAttribute[])valor.GetType().GetField(valor.ToString())
                .GetCustomAttributes(typeof(MedidaCaseiraIncompativelComChileAttribute), false)).Length > 0)
            {
                return true;
            }

            return false;
        }
    }
}
