/*
 * Lists the actions a ticket's buttons can trigger. Each action has an explicit value from 0 to 4,
 * a display description and a TraducaoTag number from 290 to 294 for its translated label.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
  /// <summary>
  /// Ações de botões do tiket.
  /// </summary>
  public enum EnumAcoesTicket
  {
    [TraducaoTag(290)]
    [Description("Liberar Operação")]
    LiberarOperacao = 0,
    [TraducaoTag(291)]
    [Description("Cancelar Operação")]
    CancelarOperacao = 1,
    [TraducaoTag(292)]
    [Description("Cancelar Ticket")]
    CancelarTiket = 2,
    [TraducaoTag(293)]
    [Description("Marcar Não validar OCR")]
    MarcarNaovalidarOCR = 3,
    [TraducaoTag(294)]
    [Description("Marcar para Cancelar")]
    MarcarParaCancelar = 4
  }
}
