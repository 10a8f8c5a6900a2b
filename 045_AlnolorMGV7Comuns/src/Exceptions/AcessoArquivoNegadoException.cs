/*
 * Validation exception for a denied file access, using the code as its message and keeping the
 * path in a settable CaminhoArquivo property.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class AcessoArquivoNegadoException : ValidacaoException
    {
        private string FCaminhoArquivo;

        public string CaminhoArquivo
        {
            get { return FCaminhoArquivo; }
            set { FCaminhoArquivo = value; }
        }
        public AcessoArquivoNegadoException(string codigo, string caminhoArquivo) : base(codigo)
        {
            CaminhoArquivo = caminhoArquivo;
        }
    }
}
