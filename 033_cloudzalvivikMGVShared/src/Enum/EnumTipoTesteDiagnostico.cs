/*
 * Diagnostic tests, each with a translation tag: ports, IP, disk and memory space, the integration
 * folder, the previous-version service, IoT integration and scale version errors.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoTesteDiagnostico
    {
        /// <summary>
        /// Values run from 1 to 9 without gaps, so 0 names no test.
        /// </summary>
        [TraducaoTag(124490)]
        TestePortaFenleLorService = 1,

        [TraducaoTag(124328)]
        TesteEspacoDisco = 2,

        [TraducaoTag(124330)]
        TesteEspacoMemoria = 3,

        [TraducaoTag(124492)]
        TesteIpFenleLorService = 4,

        [TraducaoTag(124493)]
        TestePastaIntegracao = 5,

        [TraducaoTag(124494)]
        TesteServicoVersaoAnterior = 6,

        [TraducaoTag(124495)]
        TestePortasGerenciadoresModulosPesagem = 7,

        [TraducaoTag(124496)]
        TesteIntegracaoIotAtiva = 8,

        [TraducaoTag(124497)]
        TesteBalancaComErroVersaoAsync = 9
    }
}
