/*
 * Display action: keep the current message (0), show the collected weight (1) or show a message
 * (2).
 */
namespace Alnolor.Componentes.MCA
{
  public enum AcaoDisplay
  {
    NaoAlteraMensagem = 0,    
    PesoColetado = 1,
    Mensagem = 2
  }
}
