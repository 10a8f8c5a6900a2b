namespace Alnolor.Componentes.Logger
{
    /// <summary>
    /// Explicit values starting at 1; zero is not a valid category, and numbers must stay stable
    /// for stored logs.
    /// </summary>
    public enum CategoriaLogAplicacao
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
