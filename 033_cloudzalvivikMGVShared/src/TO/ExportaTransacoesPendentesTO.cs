using System;
using System.Runtime.Serialization;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// A pending scale transaction prepared for export. SituacaoTransacao crosses the wire through
    /// the string property below, not as an enum.
    /// </summary>
    public class ExportaTransacoesPendentesTO : AbstractTO
    {
        #region Atributos

        private Int32 _codigoBalanca;
        private Int32 _sequencialTransacao;
        private Int32 _codigoProduto;
        private DateTime _dataHoraTransacao;
        private EnumSituacaoTransacaoBalanca _situacaoTransacao;
        private DateTime _dataHoraBaixa;

        #endregion

        #region Construtor

        public ExportaTransacoesPendentesTO() { }

        #endregion

        #region Propriedades

        /// <summary>
        /// Informa o código da balança
        /// </summary>
        [DataMember]
        public Int32 CodigoBalanca
        {
            get { return _codigoBalanca; }
            set { _codigoBalanca = value; }
        }

        /// <summary>
        /// Informa ou retorna o sequencial da transação
        /// </summary>
        [DataMember]
        public Int32 SequencialTransacao
        {
            get { return _sequencialTransacao; }
            set { _sequencialTransacao = value; }
        }

        /// <summary>
        /// Informa ou retorna o código do produto que gerou a transação
        /// </summary>
        [DataMember]
        public Int32 CodigoProduto
        {
            get { return _codigoProduto; }
            set { _codigoProduto = value; }
        }

        /// <summary>
        /// Informa ou retorna a data e hora da pesagem em questão
        /// </summary>
        [DataMember]
        public DateTime DataHoraTransacao
        {
            get { return _dataHoraTransacao; }
            set { _dataHoraTransacao = value; }
        }

        /// <summary>
        /// Informa ou retorna qual o tipo da situação da transação
        /// </summary>
        [IgnoreDataMember]
        public EnumSituacaoTransacaoBalanca SituacaoTransacao
        {
            get { return _situacaoTransacao; }
            set { _situacaoTransacao = value; }
        }

        /// <summary>
        /// Informa ou retorna os dados transformados on/off para a baixa da transação
        /// </summary>
        [DataMember]
        public String SituacaoTransacaoString
        {
            get
            {
                // Casts the enum's numeric value to a char, so an underlying value of 65 is sent
                // as "A". The enum values are therefore character codes.
                return ((Char)SituacaoTransacao).ToString();
            }

            set
            {
                // Only the first character is used, so "AB" sets the same state as "A". A null or
                // empty string leaves the current state unchanged, and no exception is thrown.
                if (value != null && value.Length > 0)
                    SituacaoTransacao = (EnumSituacaoTransacaoBalanca)value[0];
            }
        }

        /// <summary>
        /// Informa ou retorna a data e a hora que a transação foi baixada
        /// </summary>
        [DataMember]
        public DateTime DataHoraBaixa
        {
            get { return _dataHoraBaixa; }
            set { _dataHoraBaixa = value; }
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { throw new NotImplementedException(); }
        }

        #endregion
    }
}
