namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EstadoComunicacaoEnum
    {
        ERRO,
        INCOMPLETO,
        Pendente,
        EFETIVADO,
        VERIFICADO,
        DESBLOQUEIO_EFETUADO,
        DESBLOQUEIO_NAO_EFETUADO,
        NaoExecutado,
        emPendencia,
        VERIFICADO_PARCIAL,
        EmAndamento,
        EmComunicacao,
        Iniciado,
        Aceito,
        Conectado,
        GerenciadorDeRedeFechado,
        EmEspera,
        EmExecucao,
        NAO_EFETIVADO,
        Executando,
        Cancelada,
        CONCLUIDA,
        Aguardando,
        Agendada,
        FALHA,
        NaoIniciada,
        ENTRE_NA_FILA,
        PROCESSANDO,
        Desconhecido,
        ErroDeCodificador
    }
}
