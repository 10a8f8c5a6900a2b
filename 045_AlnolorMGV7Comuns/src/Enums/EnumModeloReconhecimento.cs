/*
 * DefaultValue names FISHER (0). Fisher, at 3, differs from it only in case, and the last three
 * members carry no attributes.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(FISHER)]
    public enum EnumModeloReconhecimento
    {
        [Alnolor.Componentes.Atributos.TraducaoTag(123227)]
        [Description("Fisher")]
        FISHER,

        [Alnolor.Componentes.Atributos.TraducaoTag(123228)]
        [Description("Eigen")]
        EIGEN,

        [Alnolor.Componentes.Atributos.TraducaoTag(123229)]
        [Description("LBPH")]
        LBPH,
        Fisher,
        Planar,
        Tradicional
    }
}
