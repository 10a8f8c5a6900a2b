/*
 * Line overflow choices: QuebrarLinha is 0 and the default, TruncarLinha is 1.
 */
namespace Alnolor.Componentes;

public enum LimiteLinhaImpressora
{
    QuebrarLinha,
    TruncarLinha
}
