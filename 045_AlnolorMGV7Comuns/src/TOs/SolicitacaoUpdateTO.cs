/*
 * Describes a firmware update request with a code, date, target scales, status and an MGV
 * send-order number; Balancas is null until a list is assigned.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class SolicitacaoUpdateTO
    {
        public int Codigo { get; set; }
        public DateTime Data { get; set; }
        public List<BalancaUpdateTO> Balancas { get; set; }
        public EnumSituacaoUpdateFirmware Situacao { get; set; }
        public int NumeroPedidoEnvioMGV { get; set; }
    }
}
