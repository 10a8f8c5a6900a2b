namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando um arquivo não for encontrado.
    /// </summary>
    public class ArquivoNaoEncontradoException : NegocioException
    {
        /// <summary>
        /// Read-only after construction, and it can still hold null.
        /// </summary>
        private string FCaminhoArquivo;

        /// <summary>
        /// Caminho do arquivo não encontrado.
        /// </summary>
        public string CaminhoArquivo
        {
            get { return FCaminhoArquivo; }
        }

        /// <summary>
        /// Construtor para a exceção <see cref="ArquivoNaoEncontradoException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="caminhoArquivo">Caminho do arquivo.</param>
        public ArquivoNaoEncontradoException(string codigo, string caminhoArquivo)
            : base(codigo)
        {
            // Stored unchecked, so callers should not assume a non-null path.
            FCaminhoArquivo = caminhoArquivo;
        }
    }
}
