/*
 * Integration readiness flag that has only Description attributes and no translation key; 0 means
 * available.
 */
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumFlagIntegracao
    {
        [Description("Disponível para Integração")]
        DisponivelParaIntegracao = 0,

        [Description("Preparado")]
        Preparado = 1,
    }
}
