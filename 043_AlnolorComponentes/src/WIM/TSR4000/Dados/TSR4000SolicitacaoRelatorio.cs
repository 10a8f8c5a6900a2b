using System;
using System.Xml.Serialization;

namespace Alnolor.Componentes.WIM.TSR4000.Dados
{
  /// <summary>
  /// Classe que representa os dados de uma solicitação de relatório do TSR-4000.
  /// </summary>
  public class TSR4000SolicitacaoRelatorio : IEquatable<TSR4000SolicitacaoRelatorio>
  {
    private int sequencial;
    private DateTime data;


    /// <summary>
    /// Construtor.
    /// </summary>
    public TSR4000SolicitacaoRelatorio()
    {}


    /// <summary>
    /// Sequencial da solicitação do relatório.
    /// </summary>
    public int Sequencial
    {
      get { return this.sequencial; }
      set { this.sequencial = value; }
    }


    /// <summary>
    /// Data da solicitação do relatório.
    /// </summary>
    public DateTime Data
    {
      get { return this.data; }
      set { this.data = value; }
    }


    /// <summary>
    /// Compara duas instâncias de TSR4000SolicitacaoRelatorio se elas são iguais.
    /// </summary>
    /// <param name="objeto">Objeto contendo a instância de TSR4000SolicitacaoRelatorio contra qual esta instância será comparada</param>
    /// <remarks>Duas instâncias serão consideradas iguais se todas as suas propriedades forem iguais.</remarks>
    /// <returns>True se as duas instâncias forem iguais, caso contrário False</returns>
    public override bool Equals(Object objeto)
    {
      // A null or an object of another type becomes null here, which makes the result false.
      return this.Equals(objeto as TSR4000SolicitacaoRelatorio);
    }


    /// <summary>
    /// Retorna o código de hash da instância de TSR4000SolicitacaoRelatorio.
    /// </summary>
    public override int GetHashCode()
    {
      // Sequencial and Data must not change while the instance is a key in a hash table, or
      // lookups will miss it. Multiplying by 397 spreads the sequence before the XOR, so sequence
      // 1 gives 397 XOR the date hash.
      return this.sequencial*397 ^ this.data.GetHashCode();
    }


    /// <summary>
    /// Compara duas instâncias de TSR4000SolicitacaoRelatorio se elas são iguais.
    /// </summary>
    /// <param name="outro">Instância de TSR4000SolicitacaoRelatorio contra qual esta instância será comparada</param>
    /// <remarks>Duas instâncias serão consideradas iguais se todas as suas propriedades forem iguais.</remarks>
    /// <returns>True se as duas instâncias forem iguais, caso contrário False</returns>
    public bool Equals(TSR4000SolicitacaoRelatorio outro)
    {
      if (outro == null)
      {
        return false;
      }

      if (ReferenceEquals(this, outro))
      {
        return true;
      }

      if (this.sequencial == outro.sequencial)
      {
        // DateTime equality compares ticks only, so a Local and a Utc date with the same ticks
        // count as equal.
        return this.data.Equals(outro.data);
      }

      return false;
    }


    /// <summary>
    /// Converte o estado do objeto TSR4000SolicitacaoRelatorio em uma representação textual para apresentar em saídas de depuração e logs.
    /// </summary>
    /// <returns>Representação textual para apresentar em saídas de depuração e logs, nunca nulo.</returns>
    public override string ToString()
    {
      // The date is written in the current culture's format.
      return String.Format("{0}: Sequencial = {1} Data = {2}", "TSR4000SolicitacaoRelatorio", this.sequencial, this.data);
    }
  }
}
