/*
 * Columns for the WS/REST integrations monitor, numbered 1 to 7, each with a translation tag and
 * Description display text. The member names and Descriptions differ in places: DataRequisicao is
 * shown as the arrival in the cloud, and DataProcessamento is shown as the last change.
 */
using cloud.zalvivik.comuns.portable.Traducao;

using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumColunasMonitorIntegracoesWSRest
    {
        /// <summary>
        /// Codigo is the request's own code, displayed as "Código da Requisição".
        /// </summary>
        [TraducaoTagAttribute(734)]
        [Description("Código da Requisição")]
        Codigo = 1,
        [TraducaoTagAttribute(738)]
        [Description("Ação da API")]
        AcaoSolicitada = 2,
        [TraducaoTagAttribute(737)]
        [Description("Status da Requisição")]
        StatusRequisicao = 3,
        [TraducaoTagAttribute(739)]
        [Description("Chegada na Cloud")]
        DataRequisicao = 4,
        [TraducaoTagAttribute(742)]
        [Description("Última Alteração")]
        DataProcessamento = 5,
        [TraducaoTagAttribute(735)]
        [Description("Código do Ticket")]
        CodigoTicket = 6, // valor repetido também para rastreabilidade do iTicket
        [TraducaoTagAttribute(733)]
        [Description("Detalhes")]
        Detalhes = 7
    }
}
