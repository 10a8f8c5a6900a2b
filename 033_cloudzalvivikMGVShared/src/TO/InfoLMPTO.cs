/*
 * Carries licensing state: a validity date, a charge status as a raw int, a subscription situation
 * as an enum, and licensing units as text.
 */
using cloud.zalvivik.comuns.Enums;
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class InfoLMPTO
    {
        public DateTime Vigencia { get; set; }
        public int StatusCobranca { get; set; }
        public EnumSituacaoAssinatura StatusAssinatura { get; set; }
        public int ProdutoFenleLor { get; set; }
        public string UnidadesLicenciamento { get; set; }

    }
}
