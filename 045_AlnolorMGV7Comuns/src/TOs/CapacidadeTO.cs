/*
 * Groups the capacity figures for a scale and a data type: how the capacity is calculated, free
 * space, permitted and used quantities, and the maximum number of lines. Every property is a plain
 * field with no checks or derived values, so keeping EspacoLivre, QtdPermitida and QtdUtilizada
 * consistent is left to whoever fills the object. Numeric fields start at 0 and the scale
 * reference starts null.
 */
using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class CapacidadeTO : AbstractTO
    {
        private FormaCalculoEnum FFormaCalculo;
        private int FEspacoLivre;
        private int FQtdPermitida;
        private int FQtdUtilizada;
        private TipoDadoEnum FTipoDado;
        /// <summary>
        /// Holds the caller's BalancaTO by reference, so changes made to that scale object later
        /// are visible through this property.
        /// </summary>
        private BalancaTO FBalancaTO;
        /// <summary>
        /// Plain flag; no logic in this class reads it or ties it to the other fields.
        /// </summary>
        private bool FBalancaEntradaSaida;
        private int FNumMaxLinhas;


        public FormaCalculoEnum FormaCalculo
        {
            get { return FFormaCalculo; }
            set { FFormaCalculo = value; }
        }

        public int EspacoLivre
        {
            get { return FEspacoLivre; }
            set { FEspacoLivre = value; }
        }


        public int QtdPermitida
        {
            get { return FQtdPermitida; }
            set { FQtdPermitida = value; }
        }

        public int QtdUtilizada
        {
            get { return FQtdUtilizada; }
            set { FQtdUtilizada = value; }
        }

        public TipoDadoEnum TipoDado
        {
            get { return FTipoDado; }
            set { FTipoDado = value; }
        }

        public BalancaTO BalancaTO
        {
            get { return FBalancaTO; }
            set { FBalancaTO = value; }
        }

        public bool BalancaEntradaSaida
        {
            get { return FBalancaEntradaSaida; }
            set { FBalancaEntradaSaida = value; }
        }

        public int NumMaxLinhas
        {
            get { return FNumMaxLinhas; }
            set { FNumMaxLinhas = value; }
        }


        public override string DescricaoTO
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }
}
