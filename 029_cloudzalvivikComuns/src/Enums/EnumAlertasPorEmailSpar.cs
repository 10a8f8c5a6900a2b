/*
 * Lists the e-mail alert kinds for the PortalSpar product. Each member carries a product
 * attribute, a periodicity attribute in days and a translation tag.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;


namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumAlertasPorEmailSpar
    {
        [TipoProduto(EnumTipoProduto.PortalSpar)]
        [Periodicidade(4262, EnumPeriodicidade.Dias, 1)]
        [TraducaoTagAttribute(337)]
        FaltaDeConexao = 1,
    }
}
