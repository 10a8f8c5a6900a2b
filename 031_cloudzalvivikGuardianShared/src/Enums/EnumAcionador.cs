/*
 * Enumerates the trigger sources, each tagged with a Display name and a TraducaoTag number.
 */
using System.ComponentModel.DataAnnotations;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumAcionador
    {
        [Display(Name = "MCA")]
        [TraducaoTag(1039)]
        MCA = 2,
        [Display(Name = "Display")]
        [TraducaoTag(1042)]
        Display = 3,
        [Display(Name = "Câmera Fotográfica")]
        [TraducaoTag(1034)]
        CameraFotografica = 6,
        [Display(Name = "CSE-111 - IO")]
        [TraducaoTag(1040)]
        CSE_111_IO = 13,
        /// <summary>
        /// The numeric values are explicit and not in order (Guardian is 12 but sits between 13 and
        /// 14). Code stores and compares these numbers, not the declaration position.
        /// </summary>
        [Display(Name = "Guardian")] // Interface de emissão no Servidor Guardian
        [TraducaoTag(1397)]
        Guardian = 12,
        [Display(Name = "CSE-488 - IO")]
        [TraducaoTag(1041)]
        CSE_488_IO = 14
    }
}
