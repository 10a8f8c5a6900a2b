/*
 * Classifies information tied to remote TCP loading. Members are numbered implicitly from
 * Desconhecido (0) to ErroRedeConexaoPerdida (44) in declaration order, so a default value reads
 * as Desconhecido. Only the first eight members carry translation tags. Adding a member anywhere
 * but the end renumbers every later one.
 */
using System;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoInformacaoCargaRemotaTCP
    {
        [TraducaoTag((int)TraducaoGeralEnum.Desconhecido)]
        Desconhecido,
        [TraducaoTag((int)TraducaoGeralEnum.RecepcaoDadoCru)]
        RecepcaoDadoCru,
        [TraducaoTag((int)TraducaoGeralEnum.RecepcaoDadoTratado)]
        RecepcaoDadoTratado,
        [TraducaoTag((int)TraducaoGeralEnum.ErroDetectado)]
        ErroDectectado,
        [TraducaoTag((int)TraducaoGeralEnum.DadosInternos)]
        DadosInternos,
        [TraducaoTag((int)TraducaoGeralEnum.Excecao)]
        Excecao,
        [TraducaoTag((int)TraducaoGeralEnum.Aviso)]
        Aviso,
        [TraducaoTag((int)TraducaoGeralEnum.InformacaoSmart)]
        InformacaoSmart,
        /// <summary>
        /// No member from here on has a TraducaoTag. Erro (8) and ERRO (9) are separate members
        /// that differ only in case, as are Aviso (6) and AVISO (16).
        /// </summary>
        Erro,
        ERRO,
        EventoGenerico,
        CadastroGenerico,
        GerenciaEsperaDados,
        Critica,
        ExcecaoBalanca,
        CargaEmDisco,
        AVISO,
        InformacaoDeDepurac,
        InformacaoErro,
        String,
        ImpacoItem,
        Nulo,
        MensagemDetectada,
        MensagemErroTCP,
        MensagemEnviada,
        ALERTA,
        InformacaoRecebidaTcpIp,
        Recebimento,
        MensagemPronta,
        Envio,
        TransferenciaDadosBalanca,
        DemaisInformacoes,
        SemAcesso,
        SubtotalPersonalizada,
        InicioComunicacao,
        Outros,
        ErroRede,
        ErroServidor,
        Informacao,
        ReceberMensagem,
        Requisicao,
        Falha,
        Resposta,
        Reset,
        /// <summary>
        /// Last member, value 44. Members appended after it leave earlier values unchanged.
        /// </summary>
        ErroRedeConexaoPerdida,
    }
}
