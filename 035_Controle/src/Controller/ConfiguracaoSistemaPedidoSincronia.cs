/*
 * Plain data holder for syncing a pedido: a PedidoAtualizacao state, nullable dates and requesting
 * loja, etiqueta counts to update and already updated, and a history string.
 */
using System;

using Alnolor.MGV7.Comuns.Enums;

namespace Controle.Controller
{
    public class ConfiguracaoSistemaPedidoSincronia
    {
        public EnumPedidoAtualizarBcoEtq PedidoAtualizacao;
        /// <summary>
        /// Nullable fields stay null until a value is assigned.
        /// </summary>
        public DateTime? DataPedidoAtualizacao;
        public Int32? LojaSolicitante;
        public DateTime? DataUltimaModificacaoCloud;
        public DateTime? DataUltimoPedidoFeedback;
        public Int32 QuantidadeEtiquetasParaAtualizar;
        public Int32 QuantidadeEtiquetasAtualizadas;
        public String HistoricoSincronia;

    }
}
