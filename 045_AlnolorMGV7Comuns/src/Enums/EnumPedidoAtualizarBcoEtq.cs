/*
 * Only 0 to 3 have a Description. The eleven members after them take 4 to 14 with none.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EnumPedidoAtualizarBcoEtq
    {
        [Description("Finalizado")]
        Finalizado = 0,

        [Description("Desatualizado")]
        Desatualizado = 1,

        [Description("Sincronizando")]
        Sincronizando = 2,

        [Description("Última sincronização com falha")]
        UltimaSincronizacaoComFalha = 3,
        /// <summary>
        /// The member named Default is 4, while the type's zero default is Finalizado.
        /// </summary>
        Default,
        Pedido,
        AtualizaBancoEtiquetasMGV,
        FinalizcaoComFalha,
        Solicitado,
        Nenhum,
        PedidoRealizado,
        PedidoNaoEnviado,
        EstadoPendente,
        Em_andamento,
        Falhou,
    }
}
