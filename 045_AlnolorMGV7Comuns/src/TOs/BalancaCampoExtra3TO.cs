/*
 * Adds no members of its own; all state and behaviour come from EntidadeAssociavelTO.
 */
namespace Alnolor.MGV7.Comuns.TOs {
    public class BalancaCampoExtra3TO:EntidadeAssociavelTO {
    }
}
