using System;
using System.Collections.Generic;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.Internal;

namespace cloud.zalvivik.MGV.Shared.Extension
{
    public static partial class EnumExtension
    {
        public static IEnumerable<Enum> GetFlags(this Enum e)
        {
            if (!e.IsFlags())
                yield break;

            // A zero-valued member is always yielded, since HasFlag with zero returns true.
            foreach (Enum value in Enum.GetValues(e.GetType()))
                if (e.HasFlag(value))
                    yield return value;
        }
    }
}
