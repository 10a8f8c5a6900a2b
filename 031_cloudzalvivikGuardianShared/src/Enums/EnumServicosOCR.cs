/*
 * OCR-related services numbered 0 to 2, each with a readable Description label and a TraducaoTag
 * key. The member srvTBROCR keeps a raw service-style identifier as its name, so code that needs a
 * display text should read the Description rather than the name.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.Guardian.Shared.Enums
{

    public enum EnumServicosOCR
    {
        /// <summary>
        /// srvTBROCR
        /// </summary>
        [Description("Alnolor do Brasil - Processamento OCR")]
        [TraducaoTag(1057)]
        srvTBROCR = 0,
        
        /// <summary>
        /// PumatronixService
        /// </summary>
        [Description("Pumatronix Service")]
        [TraducaoTag(1058)]
        PumatronixService = 1,

        /// <summary>
        /// OCRBarreiraService
        /// </summary>
        [Description("Alnolor do Brasil - Serviço de Barreira OCR")]
        [TraducaoTag(1077)]
        OCRBarreiraService = 2
    }
}
