/*
 * Export variant of BalancaPrix4UnoV9 that keeps all of its settings unchanged.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4UnoV9Exportacao : BalancaPrix4UnoV9
    {
        public BalancaPrix4UnoV9Exportacao()
        {

        }
    }
}
