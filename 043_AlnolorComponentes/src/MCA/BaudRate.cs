namespace Alnolor.Componentes.MCA {
  /// <summary>
  /// Velocidade de transmissão da porta serial
  /// </summary>
  public enum BaudRate {
    /// <summary>
    /// Each value is the baud rate itself, so a cast gives the number.
    /// </summary>
    B2400 = 2400,
    B4800 = 4800,
    B9600 = 9600,
    B19200 = 19200,
    B38400 = 38400
  }
}
