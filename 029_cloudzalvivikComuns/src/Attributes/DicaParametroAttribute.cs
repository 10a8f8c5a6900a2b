using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Tag de tradução da dica do parâmetro.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DicaParametroAttribute : Attribute
    {
        public DicaParametroAttribute(int tag)
        {
            Tag = tag;
        }

        public int Tag { get; }
    }
}
