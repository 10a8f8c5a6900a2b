using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Extension;

public static partial class EnumExtension
{
    extension(Enum enumeration)
    {
        // Lazy iterator: nothing runs, including the flags check, until the result is enumerated.
        public IEnumerable<Enum> GetIndividualFlags()
        {
            if (!enumeration.IsFlags())
            {
                yield break;
            }

            // Yields every defined value, including zero and combined members, not just the flags
            // set on this value.
            foreach (Enum value in Enum.GetValues(enumeration.GetType()))
            {
                yield return value;
            }
        }
    }
}
