using System;
using Alnolor.Componentes.Eventos;

namespace Alnolor.Componentes.Logger
{
    /// <summary>
    /// Entidade de Log de Aplicação
    /// </summary>
    public class LogAplicacaoEntidade : LogAppAbstrato      
    {
        
        /// <summary>
        /// Construtor padrão
        /// </summary>
        public LogAplicacaoEntidade()
        {
        }

        /// <summary>
        /// Filled from the saved row. Logger.GeraLog returns this value when the database write
        /// succeeds.
        /// </summary>
        private int _sequencial;

        /// <summary>
        /// Sequencial da tabela
        /// </summary>
        public int Sequencial
        {
            get { return this._sequencial; }
            set { this._sequencial = value; }
        }
        
        private string _infoLog;

        /// <summary>
        /// Texto com a mensagem do log 
        /// </summary>
        public string InfoLog
        {
            get { return this._infoLog; }
            set { this._infoLog = value; }
        }
        
        private int _categoria;

        /// <summary>
        /// Categoria do Log
        /// </summary>
        public int Categoria
        {
            get { return this._categoria; }
            set { this._categoria = value; }
        }

        /// <summary>
        /// Descrição da categoria
        /// </summary>
        private string _descricaoCategoriaTraduzida = string.Empty;

        /// <summary>
        /// Descrição da categoria
        /// </summary>
        public string DescricaoCategoriaTraduzida
        {
            get { return this._descricaoCategoriaTraduzida; }
            set { this._descricaoCategoriaTraduzida = value; }
        }
        
        private DateTime _dataRegistro;

        /// <summary>
        /// Data em que foi gerado o log
        /// </summary>
        public DateTime DataRegistro
        {
            get { return this._dataRegistro; }
            set { this._dataRegistro = value; }
        }
        
        /// <summary>
        /// Null means no peripheral was involved. The file and event-log writers then leave the PER
        /// field out or write it as empty.
        /// </summary>
        private int? _periferico;

        /// <summary>
        /// Número do periférico envolvido na geração do log
        /// </summary>
        public int? Periferico
        {
            get { return this._periferico; }
            set { this._periferico = value; }
        }
        
        private string _referencia;

        /// <summary>
        /// Referência do log. Normalmente é o nome do método em que foi gerado
        /// </summary>
        public string Referencia
        {
            get { return this._referencia; }
            set { this._referencia = value; }
        }
        
        /// <summary>
        /// Null when the entry is not tied to a user. The text log then leaves out the LGN field.
        /// </summary>
        private int? _usuario;

        /// <summary>
        /// Login do usuario 
        /// </summary>
        public int? Usuario
        {
            get { return this._usuario; }
            set { this._usuario = value; }
        }


        private string _loginUser = string.Empty;

        public string LoginUser
        {
            get { return this._loginUser; }
            set { this._loginUser = value; }
        }
        private string _descricaoObjetoPeriferico = string.Empty;
        public string DescricaoPeriferico
        {
            get { return this._descricaoObjetoPeriferico; }
            set { this._descricaoObjetoPeriferico = value; }
        }
        private string _versaoApp = string.Empty;
        public string VersaoAPP
        {
            get { return this._versaoApp; }
            set { this._versaoApp = value; }
        }
        private string _nomeApp = string.Empty;
        public string NomeApp
        {
            get { return this._nomeApp; }
            set { this._nomeApp = value; }
        }
    }
}
