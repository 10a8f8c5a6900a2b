/*
 * Four navigation statuses numbered 0 to 3; the default is snInsercaoEdicao, not snVazio.
 */
namespace Alnolor.Componentes;

public enum StatusNavegacao
{
    snInsercaoEdicao,
    snVazio,
    snSair,
    snNavegacao
}
