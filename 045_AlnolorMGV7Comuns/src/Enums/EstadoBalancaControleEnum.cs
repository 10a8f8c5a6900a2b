using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use. The states a scale's register gives it carry the tags of
    /// the same states in the cloud's EnumEstadoBalancaControle, which the main window's tree shows.
    /// </summary>
    public enum EstadoBalancaControleEnum
    {
        [TraducaoTag(42013)]
        BALANCA_COM_CARGA_DIFERENTE,
        [TraducaoTag(42517)]
        ESTADO_INATIVO,
        [TraducaoTag(42013)]
        BALANCA_COM_PROGRAMA_DIFERENTE,
        DESATUALIZADA,
        [TraducaoTag(42017)]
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
