/*
 * Declares the single Exibe method, which the fracionador, image, extra-information and
 * nutritional interfaces inherit.
 */
namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IInformacoesEntidade
    {
        string Exibe(string codigo);
    }
}
