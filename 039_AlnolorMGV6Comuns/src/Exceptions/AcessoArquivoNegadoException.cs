using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando não se tem as permissões de leitura/gravação de um arquivo.
    /// </summary>
    public class AcessoArquivoNegadoException : ValidacaoException
    {
        /// <summary>
        /// Kept apart from the message, which holds only the presentation code.
        /// </summary>
        private String FCaminhoArquivo;

        /// <summary>
        /// Propriedade para o caminho do arquivo.
        /// </summary>
        public string CaminhoArquivo
        {
            get { return FCaminhoArquivo; }
            set { FCaminhoArquivo = value; }
        }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="caminhoArquivo">Caminho do arquivo.</param>
        public AcessoArquivoNegadoException(string codigo, string caminhoArquivo)
            : base(codigo)
        {
            // Stored as given, with no check, so null is accepted. The property stays writable
            // after construction.
            CaminhoArquivo = caminhoArquivo;
        }
    }
}
