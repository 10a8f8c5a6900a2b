/*
 * Lists the product types numbered 1 to 20 with no gaps. Each member carries a
 * SituacaoInicialAssinatura attribute that names one EnumSituacaoAssinatura value, either Ativa or
 * PreparandoAssinatura. This attribute is how each product type is paired with a subscription
 * situation. No member uses 0, so default(EnumTipoProduto) names no product.
 */
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoProduto
    {
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        PortalCliente = 1,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        PortalAssistenciaTecnica = 2,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        PortalAdministrativo = 3,
        /// <summary>
        /// MGVNuvem, GuardianNuvem, AssinaturaMWS, PortalIndustria40 and PortalSpar are the five
        /// members tagged PreparandoAssinatura, and the other fifteen are tagged Ativa.
        /// </summary>
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.PreparandoAssinatura)]
        MGVNuvem = 4,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        Monitor = 5,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.PreparandoAssinatura)]
        GuardianNuvem = 6,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.PreparandoAssinatura)]
        AssinaturaMWS = 7,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        AssinaturaMIT = 8,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        AssinaturaPCLink7 = 9,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.PreparandoAssinatura)]
        PortalIndustria40 = 10,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.PreparandoAssinatura)]
        PortalSpar = 11,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        LicencaGIP = 12,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        LicencaSPF = 13,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        LicencaMGV7 = 14,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        LicencaPricing = 15,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        LicencaPricer = 16,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        BlackList = 17,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        SaldoIot = 18,
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        LicencaControleAnaliseMeloes = 19,
        /// <summary>
        /// This is the last member, at 20. A new member would continue at 21 and should carry its
        /// own SituacaoInicialAssinatura tag like every member above.
        /// </summary>
        [SituacaoInicialAssinatura(EnumSituacaoAssinatura.Ativa)]
        PortalWMS = 20,
    }
}
