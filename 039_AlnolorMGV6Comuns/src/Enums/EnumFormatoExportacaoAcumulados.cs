/*
 * Enumerates export formats 0 to 3, each Description holding a lowercase extension string, such as
 * "xls" for Excel.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum EnumFormatoExportacaoAcumulados
    {
        [TraducaoTag(114392)]
        [Description("pdf")]
        PDF,

        [TraducaoTag(114393)]
        [Description("xls")]
        Excel,

        [TraducaoTag(114394)]
        [Description("csv")]
        CSV,

        [TraducaoTag(114417)]
        [Description("txt")]
        TXT
    }
}
