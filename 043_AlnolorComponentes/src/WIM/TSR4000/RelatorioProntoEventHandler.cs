/*
 * Callback that hands a report to its listeners as one string.
 */
namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void RelatorioProntoEventHandler(string relatorio);
}
