/*
 * Carries simulator data for a help request: a UrlPagamento, an integer reason code, and minimum,
 * maximum and current weights as decimals.
 */
using System;
using System.Net.Mail;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoPDVSimulacaoSolicitacaoAjudaTO
    {
        public String UrlPagamento { get; set; }

        public int MotivoSolicitacaoAjuda { get; set; }

        public decimal PesoMinimoPermitido { get; set; }

        public decimal PesoMaximoPermitido { get; set; }

        public decimal PesoAtual { get; set; }
    }
}
