/*
 * Describes a language choice: a description text that starts empty and a flag that marks the
 * default language. DescricaoTO returns the description.
 */
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Comuns.TOs
{
  public class IdiomaTO : AbstractTO
  {
    private string FDescricao = string.Empty;
    private bool FDefault = false;

    public IdiomaTO()
    {

    }

    #region Propriedades

      public string Descricao
      {
          get { return FDescricao; }
          set { FDescricao = value; }
      }

      /// <summary>
      /// Starts false; this class does not check how many languages are flagged as default.
      /// </summary>
      public bool Default
      {
          get { return FDefault; }
          set { FDefault = value; }
      }

      public override string DescricaoTO
      {
          get { return this.Descricao; }
      }

    #endregion
  }
}
