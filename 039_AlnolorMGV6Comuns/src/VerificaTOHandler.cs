/*
 * Delegate returning a yes or no answer for an id; the unit number is -1 when omitted.
 */
namespace Alnolor.MGV6.Comuns
{
    public delegate bool VerificaTOHandler(int id, int numeroDaUnidadeDeNegocio = -1);
}
