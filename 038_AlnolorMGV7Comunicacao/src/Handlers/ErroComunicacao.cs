using Alnolor.Componentes.Logger;
using System;

namespace Alnolor.MGV7.Comunicacao.Handlers
{
    /// <summary>
    /// Classe responsável por fornecer informações sobre um determinado erro de comunicação.
    /// </summary>
    public class ErroComunicacao
    {
        #region [ Construtor ]
        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public ErroComunicacao() { }

        #endregion

        #region [ Variáveis Privadas ]
        /// <summary>
        /// Plain data holder. Every field starts as null or default until the raiser sets it.
        /// </summary>
        private CategoriaLogAplicacao _categoria;
        private Exception _erro;
        private string _classe;
        private string _metodo;

        #endregion

        #region [ Propriedades ]
        /// <summary>
        /// Categoria do erro, com informações referentes à origem do erro.
        /// </summary>
        public CategoriaLogAplicacao Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }

        /// <summary>
        /// Exceção e todos os dados já capturados pelo dispositivo no momento do erro.
        /// </summary>
        public Exception Erro
        {
            get { return _erro; }
            set { _erro = value; }
        }

        /// <summary>
        /// Classe na qual ocorreu o erro.
        /// </summary>
        public string Classe
        {
            get { return _classe; }
            set { _classe = value; }
        }

        /// <summary>
        /// Metodo em que ocorreu o erro.
        /// </summary>
        public string Metodo
        {
            get { return _metodo; }
            set { _metodo = value; }
        }

        #endregion
    }
}
