namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando um ou mais arquivos já existirem.
    /// </summary>
    public class ArquivoJaExisteException : NegocioException
    {
        /// <summary>
        /// Several paths can be reported by one exception.
        /// </summary>
        private string[] FCaminhoArquivo;

        /// <summary>
        /// Caminhos dos arquivos já existentes.
        /// </summary>
        public string[] CaminhoArquivo
        {
            get { return FCaminhoArquivo; }
        }

        /// <summary>
        /// Construtor para a exceção <see cref="ArquivoJaExisteException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="caminhoArquivo">Caminhos dos arquivos.</param>
        public ArquivoJaExisteException(string codigo, params string[] caminhoArquivo)
            : base(codigo)
        {
            // Holds the params array. With no paths the array is empty, not null, unless null is
            // passed explicitly.
            FCaminhoArquivo = caminhoArquivo;
        }
    }
}
