using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Extension
{
    public static partial class EnumExtension
    {
        public static IEnumerable<Enum> GetFlags(Enum input)
        {
            if (!IsFlags(input)) yield break;
            // A zero-valued member always passes HasFlag, so it is listed for every input.
            foreach (Enum value in Enum.GetValues(input.GetType()))
                if (input.HasFlag(value))
                    yield return value;
        }
    }
}
