/*
 * Three states, 0 to 2, each declared on one line with a Description and a TraducaoTag.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusDocumentoAnalise
    {
        [Description("Pendente"), TraducaoTag(287)] Pendente = 0,
        [Description("Finalizado"), TraducaoTag(288)] Finalizado = 1,
        [Description("Documento Anexado"), TraducaoTag(606)] DocumentoAnexado = 2

    }
}
