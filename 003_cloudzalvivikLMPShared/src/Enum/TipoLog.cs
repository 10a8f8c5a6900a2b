/*
 * Log categories numbered from 1, each following member one higher, so LogMitPlayer is 13.
 */
namespace cloud.zalvivik.LMP.Shared.Enum
{
    public enum TipoLog
    {
        /// <summary>
        /// Starting at 1 leaves zero, the default value, matching no member.
        /// </summary>
        ExecucaoAplicacao = 1,
        ExceptionServico,
        ExceptionGenerico,
        ErroTolerancia,
        ErroWebService,
        ErroPeriferico,
        ExceptionComunicacao,
        ExceptionExclusaoFk,
        LogDeAlerta,
        LogDeMonitoramento,
        LogDeAlteracaoCadastral,
        Performance,
        LogMitPlayer
    }
}
