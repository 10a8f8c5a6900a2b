/*
 * INegocio contract plus one parameterless check, VerificaArquivoTextoRecFor, that returns a bool.
 */
namespace Alnolor.MGV6.Negocio
{
    public interface IFornecedorNegocio : INegocio
    {
        bool VerificaArquivoTextoRecFor();
    }
}
