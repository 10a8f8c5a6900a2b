/*
 * Single-method contract, Exibe, mapping a code string to another string.
 */
namespace Alnolor.MGV6.Negocio
{
    public interface IInformacoesEntidade
    {
        string Exibe(string codigo);
    }
}
