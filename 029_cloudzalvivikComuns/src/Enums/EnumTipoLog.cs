/*
 * Log entry categories with explicit, consecutive values from 1 to 13. default(EnumTipoLog) is 0,
 * which matches no member.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoLog
    {
        ExecucaoAplicacao = 1,
        ExceptionServico = 2,
        ExceptionGenerico = 3,
        ErroTolerancia = 4,
        ErroWebService = 5,
        ErroPeriferico = 6,
        ExceptionComunicacao = 7,
        ExceptionExclusaoFk = 8,
        LogDeAlerta = 9,
        LogDeMonitoramento = 10,
        LogDeAlteracaoCadastral = 11,
        Performance = 12,
        LogMitPlayer = 13
    }
}
