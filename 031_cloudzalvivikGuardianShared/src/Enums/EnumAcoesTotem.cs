using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums {

    /// <summary>
    /// Enum com as ações geradas pelo totem
    /// </summary>
    public enum EnumAcoesTotem {
        // Associar TAG
        [Description("Associar TAG")]
        [TraducaoTag(28523150)]
        AssociarTag = 1,

        // Check-in
        [Description("Check-in")]
        [TraducaoTag(28523151)]
        CheckIn = 2
    }
}
