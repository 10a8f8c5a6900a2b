// Type: Alnolor.MGV6.Comuns.TOs.TipoCampoTO


using System;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;


namespace Alnolor.MGV6.Comuns.TOs
{
  /// <summary>
  /// Transfere de objetos
  /// </summary>
  public class TipoCampoTO : AbstractTO
  {
    /// <summary>
    /// None of the three fields has an initializer, so Campo and Observacao start null and Data
    /// starts at DateTime.MinValue until set.
    /// </summary>
    private string FCampo;
    private DateTime FData;
    private string FObservacao;

    /// <summary>Campo em Formato de Caracter.</summary>
    public string Campo
    {
      get
      {
        return this.FCampo;
      }
      set
      {
        this.FCampo = value;
      }
    }

    /// <summary>Data.</summary>
    public DateTime Data
    {
      get
      {
        return this.FData;
      }
      set
      {
        this.FData = value;
      }
    }

    /// <summary>Observação.</summary>
    public string Observacao
    {
      get
      {
        return this.FObservacao;
      }
      set
      {
        this.FObservacao = value;
      }
    }
    /// <summary>
    /// This property has no setter or backing field. Each read calls Metodos.GetValorHexa with the
    /// inherited Codigo, so the result follows Codigo as soon as Codigo changes.
    /// </summary>
    public string ValorHexa
    {
      get
      {
        return Metodos.GetValorHexa(this.Codigo);
      }      
    }

    /// <summary>
    /// Descrição do TO
    /// </summary>
    public override string DescricaoTO
    {
      get
      {
        // Returns FCampo, so the description is null until Campo is assigned.
        return this.FCampo;
      }
    }
  }
}
