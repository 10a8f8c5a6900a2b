/*
 * Holds a set of limit values and settings for one data type code and scale type code, with
 * optional references kept as nullable ints. It has no logic beyond plain get/set wrappers, so any
 * combination of values can be stored.
 */
using System;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class LimiteDadoTO : AbstractTO
    {
        private int FValor;
        public int Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }
        private FormaCalculoEnum FFormaCalculo;
        public FormaCalculoEnum FormaCalculo
        {
            get { return FFormaCalculo; }
            set { FFormaCalculo = value; }
        }
        /// <summary>
        /// The nullable ints in this class start null, which keeps a missing value apart from 0.
        /// These are LinhasDescritivo, CodEtiqueta, CodRam and CodCartaoSom. The plain ints, such
        /// as Valor and NumMaxLinhas, start at 0.
        /// </summary>
        private int? FLinhasDescritivo;
        public int? LinhasDescritivo
        {
            get { return FLinhasDescritivo; }
            set { FLinhasDescritivo = value; }
        }
        /// <summary>
        /// Both PossuiInformacaoEnum fields lack initializers, so they start at that enum's value
        /// 0, as does FormaCalculo.
        /// </summary>
        private PossuiInformacaoEnum FAcumulados;
        public PossuiInformacaoEnum Acumulados
        {
            get { return FAcumulados; }
            set { FAcumulados = value; }
        }
        private PossuiInformacaoEnum FFornecedor;
        public PossuiInformacaoEnum Fornecedor
        {
            get { return FFornecedor; }
            set { FFornecedor = value; }
        }
        private int? FCodEtiqueta;
        public int? CodEtiqueta
        {
            get { return FCodEtiqueta; }
            set { FCodEtiqueta = value; }
        }
        private int? FCodRam;
        public int? CodRam
        {
            get { return FCodRam; }
            set { FCodRam = value; }
        }
        /// <summary>
        /// Held as a raw int, unlike the TipoDadoEnum-typed TipoDado in AssociacaoBalancaEntidadeTO
        /// and OpcoesComunicacaoTO. Comparing it with an enum value needs a cast such as (int)tipo.
        /// </summary>
        private int FCodTipoDado;
        public int CodTipoDado
        {
            get { return FCodTipoDado; }
            set { FCodTipoDado = value; }
        }
        private int FCodTipoBalanca;
        public int CodTipoBalanca
        {
            get { return FCodTipoBalanca; }
            set { FCodTipoBalanca = value; }
        }
        private int? FCodCartaoSom;
        public int? CodCartaoSom
        {
            get { return FCodCartaoSom; }
            set { FCodCartaoSom = value; }
        }
        private int FNumMaxLinhas;
        public int NumMaxLinhas
        {
            get { return FNumMaxLinhas; }
            set { FNumMaxLinhas = value; }
        }
        /// <summary>
        /// Captured from the local clock at construction, and Observacao starts as an empty string,
        /// so neither is unset on a new object.
        /// </summary>
        private DateTime FData = DateTime.Now;
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }
        private String FObservacao = string.Empty;
        public String Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        public override string DescricaoTO
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }
}
