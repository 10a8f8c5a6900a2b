/*
 * Carries a single integer item code on top of ParametrosEntradaBaseComLoja; codItem reads 0 when
 * unset.
 */
namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroConsultaItem : ParametrosEntradaBaseComLoja
    {
        int _codItem;
        public ParametroConsultaItem() : base()
        {

        }
        public int codItem { get => _codItem; set => _codItem = value; }
    }
}
