namespace cloud.zalvivik.MGV.Shared.Extension
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;

    public static class EnumExtension
    {
        /// <summary>
        /// True only for enum types declared with [Flags]. Inherited attributes are not checked.
        /// </summary>
        public static bool IsFlags(this Type type)
        {
            if (!type.IsEnum)
            {
                return false;
            }
            var attribtutes = type.GetCustomAttributes(typeof(FlagsAttribute), false);
            return attribtutes != null && attribtutes.Length > 0;
        }

        public static IEnumerable<Enum> GetFlags(this Type type)
        {
            // Returns every enum value except the one equal to -2. The cast assumes the underlying
            // type is Int32.
            foreach (Enum value in Enum.GetValues(type))
                if (((Int32)(object)value) != -2)
                    yield return value;
        }

        /// <summary>
        /// Uses the [Description] text when present, otherwise the member name. For a combined
        /// flags value, ToString finds no field, so it falls back to the name.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            return value.GetType().GetField(value.ToString())
                ?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }
    }
}
