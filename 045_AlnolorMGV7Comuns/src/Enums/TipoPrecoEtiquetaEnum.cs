/*
 * Price options 1 to 4 carry a Description and a TraducaoTag, and Etiqueta_comum follows as 5 with
 * neither. No member is 0, so a default-initialized value matches none of them.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoPrecoEtiquetaEnum
    {
        [Description("Normal")]
        [TraducaoTag(122129)]
        Normal = 1,

        [Description("Promocional")]
        [TraducaoTag(122130)]
        Promocional = 2,

        [Description("Três preços - Preço único na etiqueta")]
        [TraducaoTag(122131)]
        TresPrecosPrecoUnicoEtq = 3,

        [Description("Três preços - 3 preços na etiqueta")]
        [TraducaoTag(122132)]
        TresPrecosTodosPrecosEtq = 4,
        Etiqueta_comum,
    }
}
