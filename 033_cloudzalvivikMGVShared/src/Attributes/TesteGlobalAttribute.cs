/*
 * Marker attribute for fields or properties, with a lookup that checks enum members only.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class TesteGlobalAttribute : Attribute
    {
        public TesteGlobalAttribute()
        {
        }

        public static bool RecuperaAtributo(System.Enum valor)
        {
            // GetField's result is used without a null check, so valor must be a declared member.
            var atributo = valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(TesteGlobalAttribute), false);

            return atributo is { Length: > 0 };
        }
    }
}
