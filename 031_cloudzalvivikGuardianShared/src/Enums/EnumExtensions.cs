/*
 * Adds an extension that turns an enum value into display text, taking its DescriptionAttribute
 * text when present and the member name otherwise.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public static class EnumExtensions
    {
        public static string ObtemDescricaoEnum(this Enum value)
        {
            // Looks up the field named by value.ToString(), so a member marked
            // [Description("Ativo")] yields "Ativo". A member without the attribute returns its
            // own name. An undefined value like (E)99, or a combined flags value like "A, B",
            // names no field, so GetField returns null and the result is "99" or "A, B". A null
            // value throws at GetType.
            return value
                            .GetType()
                            .GetField(value.ToString())
                            ?.GetCustomAttribute<DescriptionAttribute>()
                            ?.Description ?? value.ToString();
        }
    }
}
