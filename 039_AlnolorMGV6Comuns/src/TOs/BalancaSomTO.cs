// Type: Alnolor.MGV6.Comuns.TOs.BalancaSomTO

#if MGV6
using System;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
  /// <summary>
  /// Classe de Transferência de Objetos do Som da Balança.
  /// </summary>
  public class BalancaSomTO : EntidadeAssociavelTO
  {
    private string FObservacao = string.Empty;
    private TipoSomEnum FTipo = (TipoSomEnum) 0;
    private int FSlots = 0;
    private int FSlotInicio;
    private int FSlotFinal;
    private int FOrdem;
    private byte[] FDados = new byte[1];
    private DateTime FData = DateTime.Now;

    /// <summary>
    /// Slot Inicio
    /// </summary>
    public int SlotInicio
    {
      get
      {
        return this.FSlotInicio;
      }
      set
      {
        this.FSlotInicio = value;
      }
    }

    /// <summary>
    /// Slot Final
    /// </summary>
    public int SlotFinal
    {
      get
      {
        return this.FSlotFinal;
      }
      set
      {
        this.FSlotFinal = value;
      }
    }

    /// <summary>
    /// Ordem
    /// </summary>
    public int Ordem
    {
      get
      {
        return this.FOrdem;
      }
      set
      {
        this.FOrdem = value;
      }
    }

    /// <summary>
    /// Observacao do Som.
    /// </summary>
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
    /// Tipo da Som.
    /// </summary>
    public TipoSomEnum Tipo
    {
      get
      {
        return this.FTipo;
      }
      set
      {
        this.FTipo = value;
      }
    }

    /// <summary>
    /// Quantidade de Slots Ocupados pelo Som.
    /// </summary>
    public int Slots
    {
      get
      {
        return this.FSlots;
      }
      set
      {
        this.FSlots = value;
      }
    }

    /// <summary>
    /// Dados do Som.
    /// </summary>
    public byte[] Dados
    {
      get
      {
        return this.FDados;
      }
      set
      {
        this.FDados = value;
      }
    }

    /// <summary>
    /// Data de Gravacao da Som.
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

    /// <summary>
    /// Descricao Objeto
    /// </summary>
    public override string DescricaoTO
    {
      get
      {
        return "";
      }
    }

    public BalancaSomTO()
    {
    }
  }
}
#endif
