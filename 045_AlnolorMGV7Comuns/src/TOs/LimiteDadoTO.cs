/*
 * Describes one data limit record: a numeric Valor with its FormaCalculo, optional codes for
 * label, RAM and sound card, flags for accumulated and supplier information, a line cap, a date
 * and a note. Every member is a plain stored property. No setter checks its value or updates
 * another, so relations such as LinhasDescritivo against NumMaxLinhas are left to the code that
 * fills the object.
 */
using System;
using Alnolor.MGV7.Comuns.Enums;


namespace Alnolor.MGV7.Comuns.TOs
{
    public class LimiteDadoTO : AbstractTO
    {
        #region Private Members
        private int FValor;
        private FormaCalculoEnum FFormaCalculo;
        /// <summary>
        /// Nullable codes start null, which lets callers tell "not given" apart from a real code of
        /// 0.
        /// </summary>
        private int? FLinhasDescritivo = null;
        private PossuiInformacaoEnum FAcumulados;
        private PossuiInformacaoEnum FFornecedor;
        private int? FCodEtiqueta = null;
        private int? FCodRam = null;
        /// <summary>
        /// Filled from the local clock when the object is created.
        /// </summary>
        private DateTime FData = DateTime.Now;
        private int FCodTipoDado;
        private int FCodTipoBalanca;
        /// <summary>
        /// Starts empty instead of null so string operations on Observacao work without a null
        /// check until null is assigned.
        /// </summary>
        private string FObservacao = string.Empty;
        /// <summary>
        /// Has no explicit initializer, unlike the other nullable codes, but a nullable int still
        /// defaults to null.
        /// </summary>
        private int? FCodCartaoSom;
        private int FNumMaxLinhas;
        #endregion

        #region Public Members
        public int Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }
       
        public FormaCalculoEnum FormaCalculo
        {
            get { return FFormaCalculo; }
            set { FFormaCalculo = value; }
        }

        public int? LinhasDescritivo
        {
            get { return FLinhasDescritivo; }
            set { FLinhasDescritivo = value; }
        }

        public PossuiInformacaoEnum Acumulados
        {
            get { return FAcumulados; }
            set { FAcumulados = value; }
        }

        public PossuiInformacaoEnum Fornecedor
        {
            get { return FFornecedor; }
            set { FFornecedor = value; }
        }

        public int? CodEtiqueta
        {
            get { return FCodEtiqueta; }
            set { FCodEtiqueta = value; }
        }

        public int? CodRam
        {
            get { return FCodRam; }
            set { FCodRam = value; }
        }

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        public int CodTipoDado
        {
            get { return FCodTipoDado; }
            set { FCodTipoDado = value; }
        }

        public int CodTipoBalanca
        {
            get { return FCodTipoBalanca; }
            set { FCodTipoBalanca = value; }
        }

        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        public int? CodCartaoSom
        {
            get { return FCodCartaoSom; }
            set { FCodCartaoSom = value; }
        }

        public int NumMaxLinhas
        {
            get { return FNumMaxLinhas; }
            set { FNumMaxLinhas = value; }
        }
        #endregion

        #region Overrides
        public override string DescricaoTO
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
        #endregion
    }
}
