/*
 * Lists the ticket types and ticket report types. Each member carries a Description text and a
 * TraducaoTag number. Values run from 1 to 17 in declaration order, and each tag is 2687 plus the
 * value: TicketTrocaCavalo is 11 and has tag 2698. Zero matches no member, so default(EnumTicket)
 * is not a valid type.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums;

/// <summary>
/// Tipos de Ticket
/// </summary>
public enum EnumTicket
{
    [Description("Relatório de Tickets de Pesagem - Documentos")]
    [TraducaoTag(2688)]
    RelatorioTicketsPesagemDocumentos = 1,

    [Description("Relatório de Ticket de Pesagem por Eixos")]
    [TraducaoTag(2689)]
    RelatorioTicketPesagemPorEixos = 2,

    [Description("Relatório de Ticket de Dosagem")]
    [TraducaoTag(2690)]
    RelatorioTicketDosagem = 3,

    [Description("Relatório de Ticket com Foto")]
    [TraducaoTag(2691)]
    RelatorioTicketComFoto = 4,

    /// <summary>
    /// The report variants and the ticket variants are separate members with different values and
    /// tags. For example, RelatorioTicketComFotoMotorista is 5 while TicketComFotoMotorista is 17.
    /// </summary>
    [Description("Relatório de Ticket com Foto do Motorista")]
    [TraducaoTag(2692)]
    RelatorioTicketComFotoMotorista = 5,

    [Description("Relatório de Ticket com Fotos do OCR")]
    [TraducaoTag(2693)]
    RelatorioTicketComFotosOCR = 6,

    [Description("Ticket de Compartimentos")]
    [TraducaoTag(2694)]
    TicketCompartimentos = 7,

    [Description("Ticket de Documentos por Compartimento")]
    [TraducaoTag(2695)]
    TicketDocumentosPorCompartimento = 8,

    [Description("Ticket de Veiculo por Compartimento")]
    [TraducaoTag(2696)]
    TicketVeiculoPorCompartimento = 9,

    [Description("Ticket Fator de Correção")]
    [TraducaoTag(2697)]
    TicketFatorCorrecao = 10,

    [Description("Ticket de Troca de Cavalo")]
    [TraducaoTag(2698)]
    TicketTrocaCavalo = 11,

    [Description("Ticket com Foto de Contêiner")]
    [TraducaoTag(2699)]
    TicketComFotoContainer = 12,

    [Description("Ticket de Pesagem Avulsa")]
    [TraducaoTag(2700)]
    TicketPesagemAvulsa = 13,

    [Description("Ticket com Foto da Operação")]
    [TraducaoTag(2701)]
    TicketComFotoOperacao = 14,

    [Description("Ticket com Foto do OCR")]
    [TraducaoTag(2702)]
    TicketComFotoOCR = 15,

    /// <summary>
    /// This member is separate from TicketTrocaCavalo: it is numbered 16 with tag 2703, and
    /// TicketTrocaCavalo is 11.
    /// </summary>
    [Description("Ticket Operação Troca de Cavalo")]
    [TraducaoTag(2703)]
    TicketOperacaoTrocaCavalo = 16,

    [Description("Ticket com Foto do Motorista")]
    [TraducaoTag(2704)]
    TicketComFotoMotorista = 17
}
