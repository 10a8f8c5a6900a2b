/*
 * Holds grid display and print settings as a plain property bag: a grid colour flag, landscape
 * printing, four report title strings, a flag for automatic layout load and save, and the layout
 * folder. Only the folder setter adds logic. ExpandableObjectConverter lets a property grid expand
 * an instance into these sub-properties.
 */
namespace DevExpressCustom
{

  using System.ComponentModel;

  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class PropriedadesAlnolorClass
  {
    private bool imprimePaisagem = false;
    private bool utilizaLayout = false;
    private bool usarCoresAlnolor = true;
    private string pastaSalvarLayout = string.Empty;

    #region Propriedades

    [Description("Informa se serão utilizadas as cores da Alnolor para pintar o Grid")]
    public System.Boolean UsarCoresAlnolor
    {
      get { return usarCoresAlnolor; }
      set { usarCoresAlnolor = value; }
    }

    [Description("Imprime o grid no formato paisagem")]
    public System.Boolean ImprimePaisagem
    {
      get { return imprimePaisagem; }
      set { imprimePaisagem = value; }
    }

    public System.String TituloRelatorioEsquerda1 { get; set; }

    public System.String TituloRelatorioEsquerda2 { get; set; }

    public System.String TituloRelatorioCentro1 { get; set; }

    public System.String TituloRelatorioCentro2 { get; set; }

    [Description("Indica se o será carregado e salvo automaticamente o layoute do grid")]
    public System.Boolean UtilizaLayout
    {
      get { return utilizaLayout; }
      set { utilizaLayout = value; }
    }

    public System.String PastaSalvarLayout
    {
      get { return pastaSalvarLayout; }
      set
      {
        // Appends one backslash when missing, so "C:\Layouts" is stored as "C:\Layouts\" and a
        // file name can be concatenated directly. Null and empty skip the check and are stored
        // unchanged, so after a null is set the getter returns null.
        if (!string.IsNullOrEmpty(value) && !value.EndsWith("\\"))
          value += "\\";
        pastaSalvarLayout = value;
      }
    }

    #endregion

  }

}
