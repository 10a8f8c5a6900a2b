/*
 * Carries the data used to start an order: an integer key, the order type, and the subscription
 * and store numbers.
 */
namespace talnevan.lmp.comuns.TOs
{
    public class EInfoPedidoStart
    {
        private int pedidoKey;

        public int PedidoKey
        {
            get { return pedidoKey; }
            set { pedidoKey = value; }
        }

        /// <summary>
        /// Until set, holds the enum value 0, whichever member that is.
        /// </summary>
        private Enums.EnumTipoPedido tipoPedido;

        public Enums.EnumTipoPedido TipoPedido
        {
            get { return tipoPedido; }
            set { tipoPedido = value; }
        }

        private int assinatura;

        public int Assinatura
        {
            get { return assinatura; }
            set { assinatura = value; }
        }
        private int loja;

        public int Loja
        {
            get { return loja; }
            set { loja = value; }
        }

    }
}
