/*
 * Same four names and numbers as EnumStatusDownload, here with TraducaoTag metadata; Pendente (0)
 * is default(T).
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumStatusPedidoSincronizacao
    {
        [TraducaoTag(84295)]
        Pendente = 0,
        [TraducaoTag(84296)]
        Processando = 1,
        [TraducaoTag(84297)]
        FinalizadoComSucesso = 2,
        [TraducaoTag(84298)]
        FinalizadoComFalha = 3,
    }
}
