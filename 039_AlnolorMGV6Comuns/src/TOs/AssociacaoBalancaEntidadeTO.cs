/*
 * Holds one association record: a scale code, an optional entity code, a TipoDadoEnum data type,
 * an integer scale type and two flags. It also builds its DescricaoTO text from three of those
 * values. The setters do no validation.
 */
using System;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class AssociacaoBalancaEntidadeTO : AbstractTO
    {
        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }
        private Boolean FBalancaEntradaSaida;
        public Boolean BalancaEntradaSaida
        {
            get { return FBalancaEntradaSaida; }
            set { FBalancaEntradaSaida = value; }
        }
        public int? CodEntidade
        {
            get { return FCodEntidade; }
            set { FCodEntidade = value; }
        }
        private TipoDadoEnum FCodTipoDado;
        public TipoDadoEnum TipoDado
        {
            get { return FCodTipoDado; }
            set { FCodTipoDado = value; }
        }
        private int FTipoBalanca;
        public int TipoBalanca
        {
            get { return FTipoBalanca; }
            set { FTipoBalanca = value; }
        }
        private Boolean FManual;
        public Boolean Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }

        public override string DescricaoTO
        {
            // The three values are joined with no separator. With CodBalanca 3, a TipoDado member
            // named X and CodEntidade 12 the result is "3X12". A null CodEntidade converts to an
            // empty string, giving "3X".
            get { return this.CodBalanca.ToString() + this.TipoDado.ToString() + this.CodEntidade.ToString(); }
        }
        private int FCodBalanca = 0;
        /// <summary>
        /// Starts at 0 rather than null, so a new instance reports entity 0 until null is assigned
        /// explicitly.
        /// </summary>
        private int? FCodEntidade = 0;
    }
}
