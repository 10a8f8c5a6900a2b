/*
 * Scale model or protocol: 0 means off, 1 to 5 select a protocol or a segmented scale.
 */
namespace Alnolor.Componentes.MCA
{
  public enum ModeloBalanca
  {
    Desligado = 0,
    ProtocoloP03 = 1,
    ProtocoloCouguar = 2,
    ProtocoloJaguar = 3,
    Segmentada = 4,
    ProtocoloLCIC = 5
  }
}
