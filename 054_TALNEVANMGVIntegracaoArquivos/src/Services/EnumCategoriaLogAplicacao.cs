/*
 * Categories for application log entries, with explicit values 1 through 13; no member equals 0,
 * so a default value matches none of them.
 */
namespace TALNEVAN.MGV.Integracao.Arquivos.Services
{
    public enum EnumCategoriaLogAplicacao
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
