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
        FALHA,
        PROCESSANDO,
        Desconhecido,
        ErroDeCodificador,
        // The queue's names from the other versions: an entry waiting for the store's controller
        // (written by the request, read by SelecionaPendencias and by the automatic load's repeat
        // and grouping checks).
        NaoIniciada = emPendencia,
        Agendada = emPendencia,
        ENTRE_NA_FILA = emPendencia,
        EmComunicacao = emPendencia,
    }
}
