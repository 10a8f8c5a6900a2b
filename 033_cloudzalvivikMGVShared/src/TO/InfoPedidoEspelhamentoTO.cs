/*
 * Groups a subscription number and an order id with a list of Lojas ids and a single LojaPrincipal
 * id.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class InfoPedidoEspelhamentoTO
    {
        public int Assinatura { get; set; }
        public int PedidoId { get; set; }
        public List<int> Lojas { get; set; }
        public int LojaPrincipal { get; set; }
    }
}
