/*
 * PDF through TXT (0 to 3) carry a tag and a lowercase Description extension without a dot.
 * RtfFiles, XlsFiles and PdfFiles take 4 to 6 with neither.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EnumFormatoExportacaoAcumulados
    {
        [Alnolor.Componentes.Atributos.TraducaoTag(114392)]
        [Description("pdf")]
        PDF = 0,

        [Alnolor.Componentes.Atributos.TraducaoTag(114393)]
        [Description("xls")]
        Excel = 1,

        [Alnolor.Componentes.Atributos.TraducaoTag(114394)]
        [Description("csv")]
        CSV = 2,

        [Alnolor.Componentes.Atributos.TraducaoTag(114417)]
        [Description("txt")]
        TXT = 3,
        RtfFiles,
        XlsFiles,
        PdfFiles,
    }
}
