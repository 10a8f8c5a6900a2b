/*
 * Delegate type for handlers taking a sender and an EstadoDoImpressor.
 */
namespace Alnolor.Componentes;

public delegate void ErroEstadoImpressorEventHandler(object sender, EstadoDoImpressor e);
