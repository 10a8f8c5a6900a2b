// Type: Alnolor.MGV6.Comuns.TOs.TipoDadoTO

#if MGV6

using Alnolor.MGV6.Comuns.Enums;


namespace Alnolor.MGV6.Comuns.TOs
{
  /// <summary>
  /// Objeto de tranferência para TACK
  /// </summary>
  public class TipoDadoTO : AbstractTO
  {
    private string FDescricao = string.Empty;

    /// <summary>
    /// Campo de descrição do objeto
    /// </summary>
    public string Descricao
    {
      get
      {
        return this.FDescricao;
      }
      set
      {
        this.FDescricao = value;
      }
    }

    /// <summary>
    /// Função abstrata de descrição do para implementar a interface
    /// </summary>
    public override string DescricaoTO
    {
      get
      {
        return this.Descricao;
      }
    }
  }
}
#endif
