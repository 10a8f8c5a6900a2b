namespace Alnolor.Componentes.MCA
{
  /// <summary>
  /// Define a paridade da transmissão para a porta serial.
  /// </summary> 
  public enum TipoParidade
  {
    /// <summary>
    /// Zero means no parity, the default.
    /// </summary>
    Nenhuma = 0,
    Par = 1,
    Impar = 2
  }
}
