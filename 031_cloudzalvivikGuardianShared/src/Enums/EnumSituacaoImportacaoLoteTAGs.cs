/*
 * Import status of a TAG batch; each member's value equals its own TraducaoTag key, 466 to 469, so
 * a change to one number should be mirrored in the other.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumSituacaoImportacaoLoteTAGs
    {
        [TraducaoTag(466)]
        [Description("Não ImportadoXX")]
        NaoImportado = 466,

        [TraducaoTag(467)]
        [Description("Importação em AndamentoXX")]
        ImportacaoEmAndamento = 467,

        [TraducaoTag(468)]
        [Description("ImportadoXX")]
        Importado = 468,

        [TraducaoTag(469)]
        [Description("Erro na ImportaçãoXX")]
        ErroNaImportação = 469
    }
}
