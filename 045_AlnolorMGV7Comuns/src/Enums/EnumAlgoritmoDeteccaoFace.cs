/*
 * Face-detection choices. DefaultValue names ALT, which is 0 and so also the type's default. The
 * last member, 3, has no tag or Description.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(ALT)]
    public enum EnumAlgoritmoDeteccaoFace
    {
        [Alnolor.Componentes.Atributos.TraducaoTag(123224)]
        [Description("Alt")]
        ALT,

        [Alnolor.Componentes.Atributos.TraducaoTag(123225)]
        [Description("Tree")]
        TREE,

        [Alnolor.Componentes.Atributos.TraducaoTag(123226)]
        [Description("Default")]
        DEFAULT,
        nao_utilizar_haar_cascade_por_farocessamento
    }
}
