/*
 * Business exception for a missing file, with the code as message and the path exposed read-only
 * through CaminhoArquivo.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ArquivoNaoEncontradoException : NegocioException
    {
        private string FCaminhoArquivo;

        public string CaminhoArquivo
        {
            get { return FCaminhoArquivo; }
        }
        public ArquivoNaoEncontradoException(string codigo, string caminhoArquivo)
            : base(codigo)
        {
            FCaminhoArquivo = caminhoArquivo;
        }
    }
}
