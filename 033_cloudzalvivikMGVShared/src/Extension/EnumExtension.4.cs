using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Extension
{
    public static partial class EnumExtension
    {

        public static IEnumerable<Enum> GetFlags(this Enum value)
        {
            if (!value.IsFlags())
                yield break;

            // Zero-valued and combined members are yielded too, since HasFlag matches them.
            foreach (Enum e in Enum.GetValues(value.GetType()))
                if (value.HasFlag(e))
                    yield return e;
        }

    }
}
