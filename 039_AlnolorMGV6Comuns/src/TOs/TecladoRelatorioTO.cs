// Type: Alnolor.MGV6.Comuns.TOs.TecladoRelatorioTO

#if MGV6 || BPA || P10
using System;


namespace Alnolor.MGV6.Comuns.TOs
{
  /// <summary>
  /// Classe de Transferência de Objetos do Tecaldo do Relatorio.
  /// </summary>
  public class TecladoRelatorioTO
  {
    private int FCodigo;
    private int FLayerTeclado;
    private int FNumeroTecla;
    private int FCodigoItem;
    private string FDescricaoItem;
    private DateTime FData;
    private int FCodigoDepartamento;
    private string FDescricaoDepartamento;

    /// <summary>
    /// Código da Tecla.
    /// </summary>
    public int Codigo
    {
      get
      {
        return this.FCodigo;
      }
      set
      {
        this.FCodigo = value;
      }
    }

    /// <summary>
    /// Código do Layer do Teclado.
    /// </summary>
    public int LayerTeclado
    {
      get
      {
        return this.FLayerTeclado;
      }
      set
      {
        this.FLayerTeclado = value;
      }
    }

    /// <summary>
    /// Código do Numero da Tecla.
    /// </summary>
    public int NumeroTecla
    {
      get
      {
        return this.FNumeroTecla;
      }
      set
      {
        this.FNumeroTecla = value;
      }
    }

    /// <summary>
    /// Código do Item.
    /// </summary>
    public int CodigoItem
    {
      get
      {
        return this.FCodigoItem;
      }
      set
      {
        this.FCodigoItem = value;
      }
    }

    /// <summary>
    /// Descrição do Item.
    /// </summary>
    public string DescricaoItem
    {
      get
      {
        return this.FDescricaoItem;
      }
      set
      {
        this.FDescricaoItem = value;
      }
    }

    /// <summary>
    /// Data.
    /// </summary>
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

#if MGV6
    /// <summary>
    /// Código do Departamento.
    /// </summary>
    public int CodDepartamento
    {
      get
      {
        return this.FCodigoDepartamento;
      }
      set
      {
        this.FCodigoDepartamento = value;
      }
    }

    /// <summary>
    /// Descrição do Departamento.
    /// </summary>
    public string DescricaoDepartamento
    {
      get
      {
        return this.FDescricaoDepartamento;
      }
      set
      {
        this.FDescricaoDepartamento = value;
      }
    }
#endif
  }
}
#endif
