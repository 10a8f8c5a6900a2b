// Type: Alnolor.MGV6.Comuns.TOs.TabelasParaLimpezaTO

#if MGV6

using System;
using Alnolor.MGV6.Comuns.Enums;


namespace Alnolor.MGV6.Comuns.TOs
{
  /// <summary>
  /// Transfere de Objeto da tabela TABELAS_PARA_LIMPEZA.
  /// </summary>
  public class TabelasParaLimpezaTO : AbstractTO
  {
    private string FNomeFisicoTabela = string.Empty;
    private string FDescricaoTraduzida = string.Empty;
    private int FTag = 0;

    /// <summary>
    /// Nome Fisico da Tabela.
    /// </summary>
    public string NomeFisicoTabela
    {
      get
      {
        return this.FNomeFisicoTabela;
      }
      set
      {
        this.FNomeFisicoTabela = value;
      }
    }

    /// <summary>
    /// Descricao Traduzida da Tabela.
    /// </summary>
    public string DescricaoTraduzida
    {
      get
      {
        return this.FDescricaoTraduzida;
      }
      set
      {
        this.FDescricaoTraduzida = value;
      }
    }

    /// <summary>
    /// Tag de tabelas do MGV
    /// </summary>
    public int Tag
    {
      get
      {
        return this.FTag;
      }
      set
      {
        this.FTag = value;
      }
    }
      public EventosLogEnumP10? EventoParaLog
      {
          get;
          set;
      }
    /// <summary>
    /// Descrição do Objeto
    /// </summary>
    public override string DescricaoTO
    {
      get
      {
        return this.FDescricaoTraduzida;
      }
    }

    /// <summary>
    /// Condição de limpeza (clausula where)
    /// </summary>
    public string CondicaoLimpeza
    {
      get;
      set;
    }

    /// <summary>
    /// Dias manter
    /// </summary>
    public int DiasAntesDeApagar
    {
      get;
      set;
    }

    public TabelasParaLimpezaTO()
    {
    }
  }
}
#endif
