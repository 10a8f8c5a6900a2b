/*
 * What the display does after a message: clear (0), keep it (1) or return to the background (2).
 */
namespace Alnolor.Componentes.MCA
{
  public enum AcaoPosMensagem
  {
    ApagarDisplay = 0,
    ManterMensagem = 1,
    RetornaBackground = 2
  }
}
