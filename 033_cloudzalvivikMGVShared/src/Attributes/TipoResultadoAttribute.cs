/*
 * Links an enum member to a result Type. RecuperaAtributo looks up the member's field by name and
 * returns the stored type, or null when the member has no TipoResultadoAttribute.
 */
using System;
using System.Reflection;

namespace cloud.zalvivik.MGV.Shared.Attributes
{
    /// <summary>
    /// Only one is allowed per field, so the lookup never has to choose between several.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class TipoResultadoAttribute : Attribute
    {
        public TipoResultadoAttribute(Type tipo)
        {
            Tipo = tipo;
        }

        public Type Tipo { get; set; }

        public static Type RecuperaAtributo(System.Enum valor)
        {
            var fieldInfo = valor.GetType().GetField(valor.ToString());

            TipoResultadoAttribute costumAttribute = fieldInfo.GetCustomAttribute<TipoResultadoAttribute>();

            if (costumAttribute == null)
            {
                return null;
            }
            else
            {
                return costumAttribute.Tipo;
            }
        }
    }
}
