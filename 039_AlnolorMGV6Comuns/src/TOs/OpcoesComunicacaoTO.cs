/*
 * Stores one communication option: a configuration code, the data type it applies to and an
 * OpcoesComunicacaoEnum value. It reports the inherited Codigo as its DescricaoTO text.
 */
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class OpcoesComunicacaoTO : AbstractTO
    {
        /// <summary>
        /// No access modifier, so private; starts at 0.
        /// </summary>
        int FCodConfComunicacao = 0;
        public int CodConfComunicacao
        {
            get { return FCodConfComunicacao; }
            set { FCodConfComunicacao = value; }
        }

        private TipoDadoEnum FTipoDado;
        public TipoDadoEnum TipoDado
        {
            get { return FTipoDado; }
            set { FTipoDado = value; }
        }

        private OpcoesComunicacaoEnum FValor;
        public OpcoesComunicacaoEnum Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }

        public override string DescricaoTO
        {
            get { return this.Codigo; }
        }
    }
}
