/*
 * Pairs a data type with a communication option value under one communication configuration code,
 * and uses the inherited Codigo as DescricaoTO.
 */
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class OpcoesComunicacaoTO : AbstractTO
    {
        private TipoDadoEnum FTipoDado;
        private OpcoesComunicacaoEnum FValor;
        private int FCodConfComunicacao;

        public TipoDadoEnum TipoDado
        {
            get { return FTipoDado; }
            set { FTipoDado = value; }
        }
        public OpcoesComunicacaoEnum Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }
        public int CodConfComunicacao
        {
            get { return FCodConfComunicacao; }
            set { FCodConfComunicacao = value; }
        }

        public override string DescricaoTO
        {
            get { return Codigo; }
        }
	
    }

}
