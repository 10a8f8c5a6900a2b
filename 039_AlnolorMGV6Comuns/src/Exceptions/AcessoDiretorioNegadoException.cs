using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando não se tem as permissões de leitura/gravação de um diretório.
    /// </summary>
    public class AcessoDiretorioNegadoException : ValidacaoException
    {
        /// <summary>
        /// The directory path is kept apart from the message code.
        /// </summary>
        private String FCaminhoDiretorio;

        /// <summary>
        /// Propriedade para o caminho do diretório.
        /// </summary>
        public string CaminhoDiretorio
        {
            get { return FCaminhoDiretorio; }
            set { FCaminhoDiretorio = value; }
        }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="caminhoDiretorio">Caminho do diretório.</param>
        public AcessoDiretorioNegadoException(string codigo, string caminhoDiretorio)
            : base(codigo)
        {
            // Stored unchecked, and the property remains writable after construction.
            CaminhoDiretorio = caminhoDiretorio;
        }
    }
}
