using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Extension
{
    public static partial class EnumExtension
    {
        /// <summary>
        /// Yields each defined member whose bits are all set in mode; aliases and composite members
        /// appear too.
        /// </summary>
        public static IEnumerable<Enum> GetIndividualFlags(this Enum mode)
        {
            if (!mode.IsFlags()) yield break;

            // A zero-valued member always passes HasFlag, so it is yielded for every input.
            foreach (Enum value in Enum.GetValues(mode.GetType()))
                if (mode.HasFlag(value))
                    yield return value;

        }

    }
}
