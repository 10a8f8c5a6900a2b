/*
 * Describes one scale transaction waiting to be sent, identified by scale, sequence number and
 * product. The situation enum crosses the data contract as a one-character string instead of its
 * own value.
 */
using System;
using System.Runtime.Serialization;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Entidade que representa as transações que estão pendentes para envio
    /// para o MGMATRIX
    /// </summary>
    [DataContract]
    [Serializable]
    public class ExportaTransacoesPendentesTO : AbstractTO
    {
        #region Propriedades
        [DataMember]
        public Int32 CodigoBalanca { get; set; }
        
        [DataMember]
        public Int32 SequencialTransacao { get; set; }
        
        [DataMember]
        public Int32 CodigoProduto { get; set; }
        
        [DataMember]
        public DateTime DataHoraTransacao { get; set; }

        [IgnoreDataMember]
        public SituacaoTransacaoBalancaEnum SituacaoTransacao { get; set; }
        [DataMember]
        public string SituacaoTransacaoString 
        {
            // Casts the enum to char, so the enum's underlying values act as character codes and
            // the text is always one character long.
            get { return ((char)SituacaoTransacao).ToString(); }
            // Only the first character is used, so "XY" sets the value for 'X'. A null or empty
            // string is ignored, and the previous situation is kept.
            set { if (value != null && 
                value.Length > 0)
                    this.SituacaoTransacao = (SituacaoTransacaoBalancaEnum)value[0]; }
        }

        [DataMember]
        public DateTime DataHoraBaixa { get; set; }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { throw new NotSupportedException(); }
        }
        #endregion
    }
}
