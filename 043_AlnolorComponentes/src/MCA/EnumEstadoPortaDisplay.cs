
/*
 * Display port connection state, from Desconectado (0) through Conectando and Conectado to LinkOff
 * (3).
 */
namespace Alnolor.Componentes.MCA
{
  public enum EnumEstadoPortaDisplay
  {
    Desconectado = 0,        
    Conectando = 1,
    Conectado = 2,
    LinkOff = 3
  }
}
