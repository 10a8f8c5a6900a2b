namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EstadoBalancaControleEnum
    {
        BALANCA_COM_CARGA_DIFERENTE,
        ESTADO_INATIVO,
        BALANCA_COM_PROGRAMA_DIFERENTE,
        DESATUALIZADA,
        ESTADO_DESCONHECIDO,
        Desconhecido,
        FALHA_ENVIO_DADOS,
        ATUALIZADA,
        SINCRONIZADA,
        NAO_SINCRONIZADA,
        OK,
        Indisponivel,
        Impressora,
        Ocupada,
        Conectada,
        Desconectada,
        NaoLocalizada,
        ComunicacaoDesabilitada,
        AindaNaoEstabeleceuEstado,
        DESCONHECIDO,
        CargaOk,
        IntegridadeCargaComPendencia,
        COMUNICANDO,
        ERRO_COMUNICACAO,
        ESTADO_COMUNICANDO,
        Apologo,
        Inativo,
        Indefinido,
        Desativado,
        FalhaBalanca,
        ProntaParaProcessar,
        BalancaNaoDesligada,
        QueimaDeEtiquetaVarejo,
        QueimaDeEtiquetaInicioCarga,
        BalancaNaoDetectada,
        LojaDesligadaComOperacao,
        Ativo,
        Ligando,
        Desligado,
        EmFalha,
        Desatualizada,
        Nenhum
    }
}
