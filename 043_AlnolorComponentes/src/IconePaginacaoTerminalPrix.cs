/*
 * Paging icon states: Desligado is 0, then Pagina1 to Pagina3 are 1 to 3.
 */
namespace Alnolor.Componentes;

public enum IconePaginacaoTerminalPrix
{
    Desligado,
    Pagina1,
    Pagina2,
    Pagina3
}
