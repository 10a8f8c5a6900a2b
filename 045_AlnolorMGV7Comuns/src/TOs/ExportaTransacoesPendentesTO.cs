/*
 * Data contract for one pending scale transaction, with its identifiers and timestamps. The status
 * enum is kept out of the contract and travels as a one-character string through
 * SituacaoTransacaoString.
 */
using System;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Enums;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
  [Serializable]
  [DataContract]
  public class ExportaTransacoesPendentesTO : AbstractTO
  {
    [DataMember]
    public int CodigoBalanca { get; set; }

    [DataMember]
    public int SequencialTransacao { get; set; }

    [DataMember]
    public int CodigoProduto { get; set; }

    [DataMember]
    public DateTime DataHoraTransacao { get; set; }

    [IgnoreDataMember]
    public SituacaoTransacaoBalancaEnum SituacaoTransacao { get; set; }

    [DataMember]
    public string SituacaoTransacaoString
    {
      // Casts the enum to char, so each status is stored as its character code; for example, an
      // underlying value of 65 becomes "A".
      get { return ((char)this.SituacaoTransacao).ToString(); }
      set
      {
        // Null or empty input leaves the current status unchanged, and only the first character is
        // read.
        if (value != null && value.Length > 0)
        {
          this.SituacaoTransacao = (SituacaoTransacaoBalancaEnum)value[0];
        }
      }
    }

    [DataMember]
    public DateTime DataHoraBaixa { get; set; }

    [IgnoreDataMember]
    public override string DescricaoTO
    {
        get { throw new NotImplementedException(); }
    }
  }
}
