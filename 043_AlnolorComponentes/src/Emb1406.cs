/// <summary>
/// Internal types: a twelve-state firmware recording enum numbered 0 to 11, an iterator contract
/// (move, current, reset) and a single-method release contract.
/// </summary>
internal enum EstadoGravacaoFirmware
  : int
{
  aguardandoInicio,
  aguardandoFLDFirmware,
  enviandoFLDFirmware,
  prontoParaEnviarFirmware,
  enviandoFirmware,
  aguardandoFLDGravador,
  enviandoFLDGravador,
  prontoParaEnviarGravador,
  enviandoGravador,
  aguardandoFGO,
  gravandoFirmware,
  fim
}

internal interface IIteradorInterno
{
  bool MoverProximo();

  object ObterAtual();

  void Reiniciar();
}

internal interface ILiberavel
{
  void Liberar();
}
