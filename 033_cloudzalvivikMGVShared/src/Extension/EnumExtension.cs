/*
 * Extension methods that detect [Flags] enums, list the defined members an enum value contains,
 * and read a member's DescriptionAttribute text; the value-based listing methods check IsFlags
 * first and yield nothing otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace cloud.zalvivik.MGV.Shared.Extension
{
    public static partial class EnumExtension
    {
        public static bool IsFlags(this Type type)
        {
            if (!type.IsEnum)
            {
                return false;
            }
            var attribtutes = type.GetCustomAttributes(typeof(FlagsAttribute), false);
            return attribtutes != null && attribtutes.Length > 0;
        }

        public static bool IsFlags(this System.Enum value)
        {
            return value.GetType().IsFlags();
        }

        public static IEnumerable<System.Enum> GetFlags(this Type type)
        {
            // Unboxing to Int32 needs an int-based enum, otherwise InvalidCastException is thrown;
            // members equal to -2 are skipped.
            foreach (System.Enum value in System.Enum.GetValues(type))
                if (((Int32)(object)value) != -2)
                    yield return value;
        }

        public static IEnumerable<System.Enum> GetFlags(this System.Enum value)
        {
            if (!value.IsFlags())
                yield break;

            // HasFlag is true for any zero-valued member, so one is always yielded; with Read=1,
            // Write=2, ReadWrite=3, the value 3 yields all three.
            foreach (System.Enum e in System.Enum.GetValues(value.GetType()))
                if (value.HasFlag(e))
                    yield return e;
        }

        public static IEnumerable<System.Enum> GetIndividualFlags(this System.Enum mode)
        {
            if (!mode.IsFlags()) yield break;

            foreach (System.Enum value in System.Enum.GetValues(mode.GetType()))
                if (mode.HasFlag(value))
                    yield return value;

        }

        public static string GetDescription(this System.Enum value)
        {
            // GetField returns null for combined or undefined values (ToString gives "A, B" or a
            // number), so the name itself is returned.
            return value.GetType().GetField(value.ToString())
                ?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }
    }
}
