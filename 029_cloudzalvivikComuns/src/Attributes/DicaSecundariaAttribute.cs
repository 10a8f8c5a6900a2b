using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Tag de tradução da dica secundária.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DicaSecundariaAttribute : Attribute
    {
        public DicaSecundariaAttribute(int tag)
        {
            Tag = tag;
        }

        public int Tag { get; }
    }
}
