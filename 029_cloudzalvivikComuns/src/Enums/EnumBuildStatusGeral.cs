/*
 * Overall build states numbered from 0 to 10, with display text in Description. Every member
 * carries the same translation tag, 4943, so only the Description text tells the states apart.
 */
using System.ComponentModel;

using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumBuildStatusGeral
    {
        [TraducaoTagAttribute(4943)]
        [Description("Pendente")]
        Pendente = 0,
        [TraducaoTagAttribute(4943)]
        [Description("Sucesso")]
        Sucesso = 1,
        [TraducaoTagAttribute(4943)]
        [Description("Falha")]
        Falha = 2,
        [TraducaoTagAttribute(4943)]
        [Description("Agendado")]
        Agendado = 3,
        [TraducaoTagAttribute(4943)]
        [Description("Executando")]
        Executando = 4,
        /// <summary>
        /// A cancellation that is still waiting to finish, shown as "Cancelando, aguarde...".
        /// Cancelado (6) is a separate member.
        /// </summary>
        [TraducaoTagAttribute(4943)]
        [Description("Cancelando, aguarde...")]
        PendenteDeCancelamento = 5,
        [TraducaoTagAttribute(4943)]
        [Description("Cancelado")]
        Cancelado = 6,
        /// <summary>
        /// The Verificar variants cover both running (7) and finished (8). Both are separate from
        /// Executando (4).
        /// </summary>
        [TraducaoTagAttribute(4943)]
        [Description("Executando (Verificar)")]
        ExecutandoVerificar = 7,
        [TraducaoTagAttribute(4943)]
        [Description("Finalizado (Verificar)")]
        FinalizadoVerificar = 8,
        /// <summary>
        /// The signing outcomes come after the build states: Assinado is 9 and FalhaAssinatura is
        /// 10.
        /// </summary>
        [TraducaoTagAttribute(4943)]
        [Description("Assinado")]
        Assinado = 9,
        [TraducaoTagAttribute(4943)]
        [Description("Falha na Assinatura")]
        FalhaAssinatura = 10
    }
}
