/*
 * Wraps one Code 128 field choice, taking its character count from an attribute on the enum value
 * and building a translated label that shows that count.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.comuns.portable.Traducao;
using Alnolor.MGV7.Comuns.Utils;
using cloud.zalvivik.comuns.Attributes;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class CamposCode128TO
    {
        #region Construtor
        public CamposCode128TO(EnumMGVCamposCode128 campoCode128)
        {
            CampoCode128 = campoCode128;
            // Read once here; later assigning CampoCode128 leaves QuantidadeCaracteres unchanged.
            QuantidadeCaracteres = QuantidadeCaracteresAttribute.RecuperaAtributo(campoCode128);
        }
        #endregion

        #region Propriedades
        public EnumMGVCamposCode128 CampoCode128 { get; set; }

        public int QuantidadeCaracteres { get; set; }

        public int? Ordem { get; set; }

        public string CampoCode128Traduzido
        {
            get
            {
                int codigoTraducao = (int)LeitorAtributo.RecuperaTraducaoTagAttribute(CampoCode128);
                // With a count of 6 the label is the translated tag text followed by " (+6)".
                return TraducaoAlnolor.TraduzTagCache(codigoTraducao.ToString()) + " (+" + QuantidadeCaracteres + ")";
            }
        }
        #endregion
    }
    
}
