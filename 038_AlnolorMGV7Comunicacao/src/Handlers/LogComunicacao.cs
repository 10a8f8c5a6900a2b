using System;

using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Comunicacao.Handlers
{
    /// <summary>
    /// Carries one communication error or event to the logger, with data for the translated
    /// message.
    /// </summary>
    public class LogComunicacao
    {
        /// <summary>
        /// Categoria que a mensagem será exibida
        /// </summary>
        private CategoriaLogAplicacao categoria;
        /// <summary>
        /// Exception ocorrida.
        /// </summary>
        private Exception erro;
        /// <summary>
        /// Mensagem de Erro Traduzida em Portugues.
        /// </summary>
        private string informacoesAdicionaisErro;
        /// <summary>
        /// Classe onde o erro ocorreu
        /// </summary>
        private string classe;
        /// <summary>
        /// Mensagem do erro na lingua inglês.
        /// </summary>
        private string mensagemErro;
        /// <summary>
        /// Método onde o erro ocorreu.
        /// </summary>
        private string metodo;
        /// <summary>
        /// Tag da mensagem que será traduzida pelo dicionário.
        /// </summary>
        private int tagMsg;
        /// <summary>
        /// Parametros que iram ser substituidos na frase posteriormente.
        /// </summary>
        private string[] parametrosMsgTraduzida;

        public LogComunicacao()
        {
            
        }

        public CategoriaLogAplicacao Categoria
        {
            get { return categoria; }
            set { categoria = value; }
        }

        public Exception Erro
        {
            get { return erro; }
            set { erro = value; }
        }

        public string InformacoesAdicionaisErro
        {
            get { return informacoesAdicionaisErro; }
            set { informacoesAdicionaisErro = value; }
        }

        public string Classe
        {
            get { return classe; }
            set { classe = value; }
        }

        public string MensagemErro
        {
            get { return mensagemErro; }
            set { mensagemErro = value; }
        }

        public string Metodo
        {
            get { return metodo; }
            set { metodo = value; }
        }

        /// <summary>
        /// Dictionary tag of the message; ParametrosMsgTraduzida fills the placeholders of the
        /// translated phrase.
        /// </summary>
        public int TagMsg
        {
            get { return tagMsg; }
            set { tagMsg = value; }
        }

        /// <summary>
        /// Order must match the placeholders of the phrase that TagMsg selects.
        /// </summary>
        public string[] ParametrosMsgTraduzida
        {
            get { return parametrosMsgTraduzida; }
            set { parametrosMsgTraduzida = value; }
        }
    }
}
