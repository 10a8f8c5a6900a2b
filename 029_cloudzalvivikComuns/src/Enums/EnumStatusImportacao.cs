/*
 * Import states 1 to 5, each with a TraducaoTag and a Description. No member is 0, so
 * default(EnumStatusImportacao) is unnamed and Enum.IsDefined rejects it.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusImportacao
    {
        [TraducaoTag(84934), Description("IniciadaXX")]
        Iniciada = 1,

        [TraducaoTag(84935), Description("FinalizadaXX")]
        Finalizada = 2,

        [TraducaoTag(84936), Description("CanceladaXX")]
        Cancelada = 3,

        [TraducaoTag(84937), Description("PendenteXX")]
        PendenteDeProcessamento = 4,

        [TraducaoTag(84938), Description("ProcessandoXX")]
        Processando = 5
    }
}
