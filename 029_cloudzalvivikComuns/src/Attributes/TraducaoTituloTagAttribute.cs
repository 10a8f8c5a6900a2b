using System;
using cloud.zalvivik.comuns.portable.Utilitarios;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Tags de tradução do título e do subtítulo do item (0 quando não há subtítulo).
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class TraducaoTituloTagAttribute : Attribute
    {
        public TraducaoTituloTagAttribute(EnumTraducaoInternaELMEVEX titulo, EnumTraducaoInternaELMEVEX subtitulo)
            : this((int)titulo, (int)subtitulo)
        {
        }

        public TraducaoTituloTagAttribute(int tagTitulo, int tagSubtitulo = 0)
        {
            TagTitulo = tagTitulo;
            TagSubtitulo = tagSubtitulo;
        }

        public int TagTitulo { get; }

        public int TagSubtitulo { get; }
    }
}
