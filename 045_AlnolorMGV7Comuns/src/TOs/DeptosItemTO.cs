/*
 * Serializable transfer object that links a department code to an item code. Both integers start
 * at zero, so an unset link reads as code 0.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
  [Serializable]
  public class DeptosItemTO : AbstractTO
  {
    public DeptosItemTO()
    {
    }

    #region Propriedades

    /// <summary>
    /// Zero is the value before any assignment, and the setter accepts any integer without checks.
    /// </summary>
    private int codigoDepto = 0;
    public int CodigoDepto
    {
      get { return this.codigoDepto; }
      set { this.codigoDepto = value; }
    }

    private int codigoItem = 0;
    public int CodigoItem
    {
      get { return this.codigoItem; }
      set { this.codigoItem = value; }
    }

    public override string DescricaoTO
    {
      get { throw new Exception("The method or operation is not implemented."); }
    }

    #endregion
  }
}
