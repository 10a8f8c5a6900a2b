/*
 * Two public nullable fields; null means the requesting store or last feedback date is unset.
 */
using System;

namespace Controle.Controller
{
    public class ConfiguracaoSistemaPedidoAtualizacao
    {
        public int? LojaSolicitante;
        public DateTime? DataUltimoPedidoFeedback;
    }
}
