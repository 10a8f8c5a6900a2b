/*
 * State of an I/O point: Desligado 0, Desacionado 1, Ligado 2.
 */
namespace Alnolor.Componentes.MCA
{
  public enum EstadoIO
  {
    Desligado = 0,
    Desacionado = 1,
    Ligado = 2
  }
}
