/*
 * Defines a log record and the controller that writes it. The record carries a message, a
 * category, an optional exception, and the class, method and user it came from. The controller's
 * static Objeto hands out the single shared asynchronous logger. GeraLogDireto writes one record
 * at once on the caller's thread, bypassing that logger's queue.
 */
using System;
using System.Data.SqlTypes;

namespace Alnolor.Componentes.Logger
{
    public class AlnolorLogBase : LogAppAbstrato
    {
        private DateTime _Data;
        private string _Mensagem;
        private CategoriaLogAplicacao _Categoria;
        /// <summary>
        /// Null by default. While it stays null, GeraLogSolicitado logs Mensagem; once set, it logs
        /// this exception instead and ignores Mensagem.
        /// </summary>
        private Exception _Excecao = null;
        private string _Classe;
        private string _Metodo;
        private string _Usuario;

        public AlnolorLogBase()
        { }

        public DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public string Mensagem
        {
            get { return _Mensagem; }
            set { _Mensagem = value; }
        }

        /// <summary>
        /// The base version returns an empty string, so only an override can supply extra detail
        /// text.
        /// </summary>
        public virtual string ObtemDetalhes()
        {
            return string.Empty;
        }


        public CategoriaLogAplicacao Categoria
        {
            get { return _Categoria; }
            set { _Categoria = value; }
        }

        public Exception Excecao
        {
            get { return _Excecao; }
            set { _Excecao = value; }
        }

        public string Classe
        {
            get { return _Classe; }
            set { _Classe = value; }
        }

        public string Metodo
        {
            get { return _Metodo; }
            set { _Metodo = value; }
        }

        public string Usuario
        {
            get { return _Usuario; }
            set { _Usuario = value; }
        }
    }

    public class AlnolorLoggerController : AlnolorLogAssincrono
    {
        public AlnolorLoggerController()
        {
        }

        public static AlnolorLogAssincrono Objeto
        {
            get
            {
                // ObtemObjeto keeps one static instance for the whole AlnolorLogAssincrono
                // hierarchy. If another subclass called it first, this returns that instance
                // rather than a new controller.
                return ObtemObjeto<AlnolorLoggerController>();
            }
        }

        public void GeraLogDireto(AlnolorLogBase log)
        {
            // Calls GeraLogSolicitado directly, so the record is written even while Pausada is
            // true, and nothing is queued.
            GeraLogSolicitado(log);
        }
    }
}
