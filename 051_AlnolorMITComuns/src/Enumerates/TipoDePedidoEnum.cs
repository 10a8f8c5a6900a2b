/*
 * Order kind, Manual (1) or Automatico (2); zero is unnamed.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoDePedidoEnum
    {
        Manual = 1,
        Automatico = 2
    }
}
