/*
 * Pairs a CamposFlexibilizacaoGeralEnum value with an optional order and exposes that value's
 * translated text.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class OrdemFlexibilizacaoTotalTO
    {
        #region Construtor

        /// <summary>
        /// Leaves Ordem null; the second constructor sets it.
        /// </summary>
        public OrdemFlexibilizacaoTotalTO(CamposFlexibilizacaoGeralEnum campo)
        {
            this.Campo = campo;
        }

        public OrdemFlexibilizacaoTotalTO(CamposFlexibilizacaoGeralEnum campo, int posicao)
        {
            this.Campo = campo;
            this.Ordem = posicao;
        }

        #endregion

        #region Properie
        public CamposFlexibilizacaoGeralEnum Campo { get; set; }

        public int? Ordem { get; set; }

        /// <summary>
        /// Recomputed on every read. It reads the translation tag attribute on Campo, turns that
        /// number into a decimal string and passes it to TraducaoAlnolor.TraduzTagCache, and this
        /// class keeps no copy of the result.
        /// </summary>
        public string CampoTraduzido
        {
            get
            {
                return TraducaoAlnolor.TraduzTagCache(((int)LeitorAtributo.RecuperaTraducaoTagAttribute(this.Campo)).ToString());
            }
        }
        #endregion
    }
}
