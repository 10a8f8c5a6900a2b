using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use. The states a scale's register and 035's loads give it
    /// carry the tags of the same states in the cloud's EnumEstadoBalancaControle, which the main
    /// window's tree shows.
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
        [TraducaoTag(42012)]
        SINCRONIZADA,
        [TraducaoTag(42013)]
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
        [TraducaoTag(42012)]
        CargaOk,
        [TraducaoTag(42013)]
        IntegridadeCargaComPendencia,
        // what 035 stores when a scale's communication fails
        [TraducaoTag(42518)]
        COMUNICANDO,
        [TraducaoTag(42518)]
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
