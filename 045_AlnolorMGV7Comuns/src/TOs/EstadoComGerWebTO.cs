/*
 * Holds the connection state of one endpoint: an address string, an integer code and a connected
 * flag. Unlike its neighbouring TOs, it has no Serializable attribute.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
  public class EstadoComGerWebTO : AbstractTO
  {
    #region Campos

    private string ip;
    private int bal_codigo;
    private bool conectada;

    #endregion

    #region Propriedades

    public string Ip
    {
      get { return ip; }
      set { ip = value; }
    }

    public int Bal_codigo
    {
      get { return bal_codigo; }
      set { bal_codigo = value; }
    }

    public bool Conectada
    {
      get { return conectada; }
      set { conectada = value; }
    }

    /// <summary>
    /// Returns the Ip field, which is null until set because it has no initializer.
    /// </summary>
    public override string DescricaoTO
    {
      get { return this.ip; }
    }
    #endregion
  }
}
