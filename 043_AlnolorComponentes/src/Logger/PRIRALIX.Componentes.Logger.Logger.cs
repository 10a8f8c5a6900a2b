using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Alnolor.Componentes.Eventos;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.Cryptography;
using System.Text;
using Alnolor.Componentes.Eventos;

namespace Alnolor.Componentes.Logger
{
    /// <summary>
    /// Sistema de geração de Log da Aplicação
    /// </summary>
    public class Logger
    {
        #region Campos e Propriedades

        #region timer

        /// <summary>
        /// Campo para tempo de espera
        /// </summary>
        private int intervaloTimer = 2;
        #endregion timer

        /// <summary>
        /// Tick fields are only compared with DateTime.Now.Ticks, so they hold local wall-clock
        /// time.
        /// </summary>
        private DateTime _ultimaVerificacao;
        private DateTime _dataUltimaMsgEx;
        private long _ticksVerErro;
        private long _ticksNotificacao;
        /// <summary>
        /// These settings are static, so every Logger instance and thread shares them. Change them
        /// under care, because GeraLog reads them inside the shared lock.
        /// </summary>
        private static bool _gravaApenasNoArqTxt;
        private static string _stringConexao = string.Empty;
        private static bool _gravaNoBanco = true;
        private static string _DescricaoArqGeracaoLog = @"EventLogsMF.log";
        private static bool _tentaSalvarNoEventViewer = true;
        /// <summary>
        /// -2 means "not set". RetornaStringConexao then falls back to the business unit taken from
        /// the thread name.
        /// </summary>
        private static int _numeroUNAtendimento = -2;
        /// <summary>
        /// Holds message text with a first-seen time. DetectarFiltro uses it to drop repeats of the
        /// same error within one minute.
        /// </summary>
        private static readonly List<_LogTela> _CategoriaGeral = new List<_LogTela>();
        private static readonly object _controleLock = new object();
        /// <summary>
        /// The value is in KB: 25600 KB is 25 MB. CompactaArquivo compares it with the file length
        /// divided by 1024.
        /// </summary>
        private static int _tamanhoMaximoArquivo = 25600; //25MB = 1024 * 25
        private static bool _realizaLimpezaLogsAoLogar;

        /// <summary>
        /// Quanda ocorrer um filtro de log ele dispara um evento e caso retorne false a Mensagem nao sera salva em nisuma lugar 
        /// (Arquivo, DB , Event Viewer)
        /// </summary>
        public static event System.EventHandler<EventoPadrao> onFiltro;

        /// <summary>
        /// Indica se realiza a limpeza dos logs ao gerar novos logs
        /// </summary>
        public static bool RealizaLimpezaLogsAoLogar
        {
            get { return Logger._realizaLimpezaLogsAoLogar; }
            set
            {
                Logger._realizaLimpezaLogsAoLogar = value;
                // Kept in step with NVSLogAplicacao so that database writes also do the cleanup.
                NVSLogAplicacao.RealizaLimpezaLogsAoLogar = value;
            }
        }

        private bool _controleNotificacaoAtivo;
        /// <summary>
        /// Indica se o controle da thread de notificação está ativo
        /// </summary>
        public bool ControleNotificacaoAtivo
        {
            get { return this._controleNotificacaoAtivo; }
        }
        /// <summary>
        /// Controla o total de registros a ser mantido para os Logs
        /// </summary>
        public static int QtdeMaximaRegistrosManterLog
        {
            get { return NVSLogAplicacao.QtdeMaximaRegistrosManterLog; }
            set { NVSLogAplicacao.QtdeMaximaRegistrosManterLog = value; }
        }

        /// <summary>
        /// Quantidade máxima de Kb do arquivo de Log texto
        /// </summary>
        public static int TamanhoMaximoArquivoLogEmKb
        {
            get { return Logger._tamanhoMaximoArquivo; }
            set { Logger._tamanhoMaximoArquivo = value; }
        }

        /// <summary>
        /// Propriedade _tentaSalvarNoEventViewer tipo boolean
        /// </summary>
        public static bool TentaSalvarNoEventViewer
        {
            get { return Logger._tentaSalvarNoEventViewer; }
            set { Logger._tentaSalvarNoEventViewer = value; }
        }

        /// <summary>
        /// caminho do Arquivo texto para gravar log, caso nao tenha banco, net ou nada
        /// </summary>
        public static string ArquivoLog
        {
            get { return Logger._DescricaoArqGeracaoLog; }
            set { Logger._DescricaoArqGeracaoLog = value; }
        }

        /// <summary>
        /// Propriedade _gravaNoBanco tipo boolean
        /// </summary>
        public static bool GravaNoBD
        {
            get { return Logger._gravaNoBanco; }
            set { Logger._gravaNoBanco = value; }
        }

        /// <summary>
        /// Versao a ser salva junto com o log da aplicação
        /// </summary>
        public static string VersaoApp
        {
            get { return NVSLogAplicacao.VersaoApp; }
            set { NVSLogAplicacao.VersaoApp = value; }
        }

        /// <summary>
        /// Nome da Aplicação a ser salva junto com o log da aplicação
        /// </summary>
        public static string NomeAplicacao
        {
            get { return NVSLogAplicacao.NomeAplicacao; }
            set { NVSLogAplicacao.NomeAplicacao = value; }
        }

        /// <summary>
        /// Propriedade _gravaApenasNoArqTxt tipo boolean
        /// </summary>
        public static bool GravaApenasNoArqTxt
        {
            get { return Logger._gravaApenasNoArqTxt; }
            set { Logger._gravaApenasNoArqTxt = value; }
        }

        /// <summary>
        /// Propriedade _stringConexao tipo string
        /// </summary>
        public static string StringConexao
        {
            get { return Logger._stringConexao; }
            set { Logger._stringConexao = value; }
        }

        /// <summary>
        /// Instância única do controle de notificação
        /// </summary>
        private static Logger _ControleNotificacao;

        /// <summary>
        /// Instancia do controle de notificação
        /// </summary>
        public static Logger ControleNotificacao
        {
            // Lazy creation without a lock. Two threads reaching this first at the same time could
            // each create an instance.
            get
            {
                if (_ControleNotificacao == null)
                    _ControleNotificacao = new Logger();

                return _ControleNotificacao;
            }
        }

        /// <summary>
        /// Atributo _PausaGeracaoLog is of type boolean.
        /// </summary>
        private static bool _PausaGeracaoLog { get; set; }

        /// <summary>
        /// Property _PausaGeracaoLog is of type boolean.
        /// </summary>
        public static bool PausaGeracaoLog
        {
            get { return Logger._PausaGeracaoLog; }
            set { Logger._PausaGeracaoLog = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Método privado que captura o mandante a partir do nome da thread
        /// </summary>
        /// <returns>Número do mandante na thread</returns>
        private static int RetornaMandanteDaThread()
        {
            // Reads the number after the last underscore, so a thread named "Worker_3" gives 3. It
            // returns -1 when there is no underscore or no number.
            int numeroUn = -1;
            string nomeThead = System.Threading.Thread.CurrentThread.Name;
            if (nomeThead != null && nomeThead.Contains("_"))
            {
                try
                {
                    int indexUN = nomeThead.LastIndexOf("_");
                    if (!int.TryParse(nomeThead.Substring(indexUN + 1, nomeThead.Length - indexUN - 1), out numeroUn))
                        numeroUn = -1;
                }
                catch
                {
                    numeroUn = -1;
                }
            }
            return numeroUn;
        }

        /// <summary>
        /// Método  RetornaStringConexao  com retorno do tipo string.
        /// </summary>
        /// <returns>Retorno do método (string).</returns>
        private static string RetornaStringConexao()
        {
            // A business unit fixed by InicializaControleNotificao wins over the one in the thread
            // name.
            int UnNumber = _numeroUNAtendimento != -2 ? _numeroUNAtendimento : RetornaMandanteDaThread();
            string conexao = StringConexao;

            // The default connection string is kept unless the unit has a non-empty connection of
            // its own.
            if (UnNumber >= 0 && ControleConexoesBancos.Objeto.ObtemConexaoUN(UnNumber).Length > 0)
                conexao = ControleConexoesBancos.Objeto.ObtemConexaoUN(UnNumber);

            return conexao;
        }

        /// <summary>
        /// Detecta se a mensagem de log deve ser filtrada
        /// </summary>
        /// <param name="strMensagem"></param>
        /// <param name="categoria"></param>
        /// <returns></returns>
        private static bool DetectarFiltro(string strMensagem, CategoriaLogAplicacao categoria)
        {
            // Returns false (do not log) while logging is paused or a filter handler has cleared
            // Arg5. An exception thrown by a handler is ignored and logging goes on.
            if (PausaGeracaoLog)
                return (false);

            bool retorno = true;
            if (onFiltro != null)
            {
                try
                {
                    EventoPadrao eventoFiltro = new EventoPadrao();
                    eventoFiltro.Arg1 = strMensagem;
                    eventoFiltro.Arg5 = true;
                    onFiltro(null, eventoFiltro);

                    if (!eventoFiltro.Arg5) //Cancelou
                        return (false);
                }
                catch
                {
                }
            }

            int i;
            try
            {
                #region Catalogando Categoria de Log/Strings
                // Only exception and alert categories are de-duplicated. Every other category
                // always passes through.
                if (categoria == CategoriaLogAplicacao.ExceptionComunicacao ||
                    categoria == CategoriaLogAplicacao.ExceptionGenerico ||
                    categoria == CategoriaLogAplicacao.ExceptionServico ||
                    categoria == CategoriaLogAplicacao.LogDeAlerta)
                {
                    List<_LogTela> cursorLogUltimoMinuto = new List<_LogTela>();
                    bool achouString = false;
                    for (i = 0; i < _CategoriaGeral.Count; i++)
                    {
                        if (!achouString && _CategoriaGeral[i].Key.Equals(strMensagem))
                            achouString = true;

                        // An entry older than a minute ends its suppression window. A matching
                        // message restarts the clock and is allowed once; any other message is
                        // removed after the loop, so the list is not changed while it is being
                        // walked.
                        if (System.DateTime.Now.Subtract(_CategoriaGeral[i].Value).TotalMinutes >= 1)
                        {
                            if (_CategoriaGeral[i].Key.Equals(strMensagem))
                                _CategoriaGeral[i].Value = System.DateTime.Now; //Atualiza Tempo de encerramento do filtro
                            else
                                cursorLogUltimoMinuto.Add(_CategoriaGeral[i]);
                            continue;
                        }

                        // The same text seen less than a minute ago is suppressed.
                        if (_CategoriaGeral[i].Key.Equals(strMensagem))
                            retorno = false;
                    }

                    //Remove os Itens após 1 minuto
                    foreach (var item in cursorLogUltimoMinuto)
                    {
                        _CategoriaGeral.Remove(item);
                    }

                    //Caso não tenha achado String na lista incluindo log na lista para controlar o timer
                    if (!achouString)
                        _CategoriaGeral.Add(new _LogTela(System.DateTime.Now, strMensagem));
                }
                #endregion
            }
            catch (System.Exception err)
            {
                RetornaExcecao(err);
            }
            return retorno;
        }

        /// <summary>
        /// Método RetornaExcecao  sem retorno.
        /// </summary>
        /// <param name="parError">parâmetro parError do tipo Exception.</param>
        private static void RetornaExcecao(System.Exception parError)
        {
            System.Console.WriteLine(parError.ToString());
        }

        /// <summary>
        /// Método static TestaConexaoDB  com retorno do tipo boolean.
        /// </summary>
        /// <returns>Retorno do método (boolean).</returns>
        private static bool TestaConexaoDB()
        {
            // Returns false only when no connection string is found at all. A failed Open throws
            // to the caller and does not return false.
            bool retorno = false;

            //Obtem a String de Conexao que é usada para a aplicação
            string conexao = Logger.RetornaStringConexao();

            //Se não encontrar a String de Conexao na aplicacao tentar pela classe CheckBanco
            if (conexao.Trim().Length == 0)
            {
                using (CheckBanco cb = new CheckBanco())
                {
                    conexao = cb.ConfiguracaoAtual();
                }
            }

            //Tentando abrir a conexão verificar se foi possivel conectar o banco
            if (!string.IsNullOrEmpty(conexao))
            {
                using (System.Data.SqlClient.SqlConnection sq = new System.Data.SqlClient.SqlConnection(conexao))
                {
                    sq.Open();
                    retorno = true;
                }
            }

            return retorno;
        }

        #region Métodos GeraLog
        /// <summary>
        /// Método GeraLog  com retorno do tipo int.
        /// </summary>
        /// <param name="mensagem">parâmetro mensagem do tipo System.String.</param>
        /// <param name="categoria">parâmetro categoria do tipo CategoriaLogAplicacao.</param>
        /// <returns>Retorno do método (int).</returns>
        public static int GeraLog(string mensagem, CategoriaLogAplicacao categoria)
        {
            return GeraLog(mensagem, categoria, null, null, null, null);
        }

        /// <summary>
        /// Método static GeraLog  com retorno do tipo int.
        /// </summary>
        /// <param name="TagErro">parâmetro TagErro do tipo int.</param>
        /// <param name="categoria">parâmetro categoria do tipo CategoriaLogAplicacao.</param>
        /// <returns>Retorno do método (int).</returns>
        public static int GeraLog(int TagErro, CategoriaLogAplicacao categoria, int? periferico, String referencia,int? usuario)
        {
            string mensagem = String.Empty;
            lock (_controleLock)
            {
                // A registered OnTraducaodeTag handler is preferred over the database translation,
                // so no connection is needed.
                if (_messageManager != null)
                {
                    mensagem = RetornaMensagemTagErro(TagErro);
                }
                else
                {
                    try
                    {
                    if (Logger.TestaConexaoDB())
                    {
                        Traducao tradutor = new Traducao();
                        try
                        {
                            Idioma idiomaNegocio = new Idioma();
                            try
                            {
                                //Obtem a String de Conexao que é usada para a aplicação
                                string conexao = Logger.RetornaStringConexao();

                                int unidadeNegocio = ControleConexoesBancos.Objeto.ObtemUNConexao(conexao);

                                // -2 from ObtemUNConexao means the string belongs to no known
                                // unit, so the raw connection string is passed instead of a unit
                                // number.
                                if (unidadeNegocio == -2)
                                {
                                    tradutor.StringConexao = conexao;
                                    idiomaNegocio.StringConexao = conexao;
                                }
                                else
                                {
                                    tradutor.NumeroUnidadeNegocio = unidadeNegocio;
                                    idiomaNegocio.NumeroUnidadeNegocio = unidadeNegocio;
                                }

                                tradutor.Idioma = idiomaNegocio.IdiomaDefault();
                            }
                            finally
                            {
                                idiomaNegocio.Dispose();
                            }
                            mensagem = tradutor.PegaMensagem(TagErro);
                        }
                        finally
                        {
                            tradutor.Dispose();
                        }
                    }
                    }
                    catch (Exception err)
                    {
                        RetornaExcecao(err);
                    }
                }
            }

            // An empty translation falls back to "Tag <number>", so the entry is never written
            // with an empty message.
            if (mensagem.Length == 0)
                mensagem = "Tag " + TagErro.ToString();

            return Logger.GeraLog(mensagem, categoria, periferico, referencia, usuario);
        }

        /// <summary>
        /// Método static GeraLog  com retorno do tipo int.
        /// </summary>
        /// <param name="mensagem">parâmetro mensagem do tipo string.</param>
        /// <param name="categoria">parâmetro categoria do tipo CategoriaLogAplicacao.</param>
        /// <param name="periferico">parâmetro periferico do tipo int?</param>
        /// <param name="referencia">parâmetro referencia do tipo string.</param>
        /// <param name="usuario">parâmetro usuario do tipo int?</param>
        /// <param name="arquivoEspecifico">Arquivo caminho completo e com nome do arquivo para registrar o log.</param>
        /// <returns>Retorno do método (int).</returns>
        public static int GeraLog(string mensagem, CategoriaLogAplicacao categoria, int? periferico, String referencia, int? usuario, string arquivoEspecifico = null)
        {
            // One lock serialises filtering, writing and cleanup. _CategoriaGeral is not
            // thread-safe by itself.
            lock (_controleLock)
            {
                if (mensagem == null) mensagem = string.Empty;

                // -1 is returned whenever the entry was filtered out or was not stored in the
                // database.
                int SequencialRetorno = -1;
                if (!DetectarFiltro(mensagem, categoria))
                    return SequencialRetorno;

                try
                {
                    // File-only mode skips the database completely. The event log is tried only
                    // when the file write fails and TentaSalvarNoEventViewer is set.
                    if (_gravaApenasNoArqTxt)
                    {
                        if (!GravaLogTxt(mensagem, categoria, periferico, referencia, usuario, arquivoEspecifico) && _tentaSalvarNoEventViewer)
                            GravaLogEventViewer(mensagem, categoria, periferico, referencia, usuario);

                        return SequencialRetorno;
                    }


                    if (GravaNoBD)
                    {
                        //Tentar gravar no banco
                        using (NVSLogAplicacao VLogAplicacao = RetornaNegocioLog())
                        {
                        VLogAplicacao.Novo();
                        VLogAplicacao.Entidade.Categoria = (int)categoria;
                        // The database text is prefixed with the host and process id. The
                        // text-file format differs from this.
                        VLogAplicacao.Entidade.InfoLog = string.Format("Host:{0},CaptureID:{1}, Mensagem:{2}", Metodos.CapturaHost(), Process.GetCurrentProcess().Id.ToString(), mensagem);
                        VLogAplicacao.Entidade.Periferico = periferico;
                        VLogAplicacao.Entidade.Referencia = referencia;
                        VLogAplicacao.Entidade.Usuario = usuario;

                        //Se não conseguir gravar no banco
                        if (!VLogAplicacao.Salva())
                        {
                            //Tenta Ler e Gravar Txt
                            if (!GravaLogTxt(mensagem, categoria, periferico, referencia, usuario, arquivoEspecifico) && _tentaSalvarNoEventViewer)
                                //Tenta Gravar no Event Viewer
                                GravaLogEventViewer(mensagem, categoria, periferico, referencia, usuario);
                        }
                        else
                        {
                            SequencialRetorno = VLogAplicacao.Entidade.Sequencial;
                        }
                        }
                    }
                    else
                    {
                        //Não grava no banco: tenta gravar no Txt
                        if (!GravaLogTxt(mensagem, categoria, periferico, referencia, usuario, arquivoEspecifico) && _tentaSalvarNoEventViewer)
                            //Tenta Gravar no Event Viewer
                            GravaLogEventViewer(mensagem, categoria, periferico, referencia, usuario);
                    }
                }
                catch
                {
                    //Tenta Ler e Gravar Txt
                    if (!GravaLogTxt(mensagem, categoria, periferico, referencia, usuario, arquivoEspecifico) && _tentaSalvarNoEventViewer)
                        //Tenta Gravar no Event Viewer
                        GravaLogEventViewer(mensagem, categoria, periferico, referencia, usuario);
                }
                return SequencialRetorno;
            }
        }

        /// <summary>
        /// Sends the whole table to the stored procedure in one call. On any failure every cell is
        /// written to the text log, so nothing is lost silently.
        /// </summary>
        public static void GeraLogEmLote(DataTable dados)
        {
            lock (_controleLock)
            {
                try
                {
                    using (SqlConnection conexao = new SqlConnection())
                    {
                        conexao.ConnectionString = StringConexao;
                        conexao.Open();

                        using (SqlCommand cm = new SqlCommand("dbo.MSP_GeraLogLote", conexao))
                        {
                            cm.CommandType = CommandType.StoredProcedure;
                            cm.Parameters.Add("@pDados", SqlDbType.Structured);
                            cm.Parameters.Add("@pLimpezaAutomatica", SqlDbType.Bit);
                            cm.Parameters.Add("@pMaxRegistrosManterLog", SqlDbType.Int);
                            cm.Parameters["@pDados"].Value = dados;
                            cm.Parameters["@pLimpezaAutomatica"].Value = RealizaLimpezaLogsAoLogar;
                            cm.Parameters["@pMaxRegistrosManterLog"].Value = QtdeMaximaRegistrosManterLog;
                            cm.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    foreach (DataRow row in dados.Rows)
                    {
                        foreach (DataColumn column in dados.Columns)
                        {
                            sb.AppendFormat("Coluna : {0},Valor:{1}", column.ColumnName, row[column]?.ToString() + Environment.NewLine);
                        }
                    }
                    GravaLogTxt(sb.ToString(), CategoriaLogAplicacao.LogMitPlayer, null, null, null, null);
                }
            }
        }

        /// <summary>
        /// Método privado que retorna a instancia do objeto de negocio de log de aplicacao
        /// </summary>
        /// <returns></returns>
        private static NVSLogAplicacao RetornaNegocioLog()
        {
            NVSLogAplicacao retorno;

            //Obtem a String de Conexao que é usada para a aplicação
            string conexao = Logger.RetornaStringConexao();

            // Same rule as in GeraLog: -2 means the business object is built from the raw
            // connection string.
            int unidadeNegocio = ControleConexoesBancos.Objeto.ObtemUNConexao(conexao);

            if (unidadeNegocio == -2)
                retorno = new NVSLogAplicacao(conexao);
            else
                retorno = new NVSLogAplicacao(unidadeNegocio);

            return retorno;
        }

        /// <summary>
        /// Método static GeraLog  com retorno do tipo int.
        /// </summary>
        /// <param name="categoria">parâmetro categoria do tipo CategoriaLogAplicacao.</param>
        /// <param name="err">parâmetro err do tipo Exception.</param>
        /// <param name="classe">parâmetro classe do tipo string.</param>
        /// <param name="metodo">parâmetro metodo do tipo string.</param>
        /// <returns>Retorno do método (int).</returns>
        public static int GeraLog(CategoriaLogAplicacao categoria, System.Exception err, String classe, String metodo)
        {
            string complemento = string.Empty;
            // err must not be null, because its InnerException is read here without a check.
            if (err.InnerException != null)
                complemento = string.Format("{0},{1}", Environment.NewLine, Metodos.NullAsString(err.InnerException));
            return Logger.GeraLog(string.Format("Classe:{0},Método:{1},Mensagem:{2}", classe, metodo, err.Message + complemento + Environment.NewLine + "StackTrace:" + Metodos.NullAsString(err.StackTrace)), categoria);
        }

        /// <summary>
        /// Método static GeraLog  com retorno do tipo int.
        /// </summary>
        /// <param name="categoria">parâmetro categoria do tipo CategoriaLogAplicacao.</param>
        /// <param name="err">parâmetro err do tipo Exception.</param>
        /// <param name="classe">parâmetro classe do tipo string.</param>
        /// <param name="metodo">parâmetro metodo do tipo string.</param>
        /// <param name="usuario">parâmetro usuario do tipo int?.</param>
        /// <param name="referencia">parâmetro referencia do tipo string.</param>
        /// <returns>Retorno do método (int).</returns>
        public static int GeraLog(CategoriaLogAplicacao categoria, System.Exception err, String classe, String metodo, int? usuario, string referencia)
        {
            string complemento = string.Empty;
            //Tem Inner Exception
            if (err.InnerException != null)
                complemento = string.Format("{0},{1}", Environment.NewLine, Metodos.NullAsString(err.InnerException));

            return Logger.GeraLog(string.Format("Classe:{0},Método:{1},Mensagem:{2}", classe, metodo, err.Message + complemento + Environment.NewLine + "StackTrace:" + Metodos.NullAsString(err.StackTrace)), categoria, null, referencia, usuario);
        }
        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Metodo privado que grava no EventViewer
        /// </summary>
        private static bool GravaLogEventViewer(string mensagem, CategoriaLogAplicacao categoria, int? periferico, string referencia, int? usuario)
        {
            bool _retorno = false;
            try
            {
                // Creating an event source needs administrator rights. Without them this throws
                // and the method returns false.
                string sorcName = InfoProduto.GetNomeProduto();

                //Inclui o Log no Event Log
                if (!EventLog.SourceExists(sorcName))
                    EventLog.CreateEventSource(sorcName, "Application");

                string msg = string.Format("Categoria:{0},Mensagem:{1},Periférico:{2},Referência:{3},Usuário:{4}", (int)categoria, mensagem, Metodos.NullAsString(periferico), Metodos.NullAsString(referencia), Metodos.NullAsString(usuario));

                // The name is prepended after the version, so the text reads
                // "Name-Version-Categoria:...".
                if (VersaoApp.Trim().Length != 0)
                {
                    msg = string.Format("{0}-{1}", VersaoApp.Trim(), msg);
                }

                if (NomeAplicacao.Trim().Length != 0)
                {
                    msg = string.Format("{0}-{1}", NomeAplicacao.Trim(), msg);
                }

                System.Diagnostics.EventLog.WriteEntry(sorcName, msg);

                _retorno = true;
            }
            catch (Exception err)
            {
                RetornaExcecao(err);
            }
            return _retorno;
        }

        /// <summary>
        /// Método GravaLogTxt  com retorno do tipo boolean.
        /// </summary>
        /// <param name="mensagem">parâmetro mensagem do tipo string.</param>
        /// <param name="categoria">parâmetro categoria do tipo CategoriaLogAplicacao.</param>
        /// <param name="periferico">parâmetro periferico do tipo int?</param>
        /// <param name="referencia">parâmetro referencia do tipo string.</param>
        /// <param name="usuario">parâmetro usuario do tipo int?</param>
        /// <param name="arquivoEspecifico">Grava Caminho completo) do tipo string</param>
        /// <returns>Retorno do método (boolean).</returns>
        private static bool GravaLogTxt(string mensagem, CategoriaLogAplicacao categoria, int? periferico, string referencia, int? usuario, string arquivoEspecifico)
        {
            bool retorno = false;
            try
            {
                // Example line: "CapturID:1234-msg:App-1.0-25/03/2024 10:00:00:123:5:texto,PER:2".
                string msg = string.Format("{0}:{1}:{2}", System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fff"), (int)categoria, mensagem);

                if (periferico != null)
                    msg = string.Format("{0},PER:{1}", msg, Metodos.NullAsString(periferico));

                if (referencia != null)
                    msg = string.Format("{0},Ref:{1}", msg, Metodos.NullAsString(referencia));

                if (usuario != null)
                    msg = string.Format("{0},LGN:{1}", msg, Metodos.NullAsString(usuario));

                if (!string.IsNullOrEmpty(VersaoApp) && VersaoApp.Trim().Length != 0)
                    msg = string.Format("{0}-{1}", VersaoApp.Trim(), msg);

                if (NomeAplicacao != null && NomeAplicacao.Trim().Length != 0)
                    msg = string.Format("{0}-{1}", NomeAplicacao.Trim(), msg);

                msg = string.Format("CapturID:{0}-msg:{1}", Process.GetCurrentProcess().Id, msg);

                string nomeArquivoTXT = Logger.ArquivoLog;

                if (arquivoEspecifico != null)
                {
                    nomeArquivoTXT = arquivoEspecifico;
                }
                else
                {
                    // A bare file name is placed in the shared data area. A path that contains a
                    // separator is used as given.
                    if (Logger.ArquivoLog.IndexOf(Path.DirectorySeparatorChar) == -1)
                        nomeArquivoTXT = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), Logger.ArquivoLog);
                }

                // Compression runs before the append, so the new line starts a fresh file once the
                // old one has been zipped.
                CompactaArquivo(nomeArquivoTXT);

                System.IO.File.AppendAllText(nomeArquivoTXT, msg + Environment.NewLine);
                retorno = true;
            }
            catch (Exception err)
            {
                RetornaExcecao(err);
            }
            return retorno;
        }

        /// <summary>
        /// Método static responsavel por Compactar o arquivo de log caso ultrapasse o limite definido para gravação de log
        /// </summary>
        ///  <param name="fileName">Caminho completo do arquivo que será analisado</param>
        public static void CompactaArquivo(string fileName)
        {
            //Verifica se o arquivo existe
            if (System.IO.File.Exists(fileName))
            {
                try
                {
                    System.IO.FileInfo info = new FileInfo(fileName);

                    // For "log.txt" the copy is "log.txt_zip.txt" and the archive is "log.zip".
                    // Each rotation overwrites the previous archive.
                    string destinoCopy = $"{fileName}_zip{System.IO.Path.GetExtension(fileName)}";

                    //Verifica se passou do tamanho maximo, está em KB por isso 1024
                    if ((info.Length / 1024) > Logger.TamanhoMaximoArquivoLogEmKb)
                    {
                        //Faz uma cópia do arquivo
                        File.Copy(fileName, destinoCopy, true);

                        try
                        {
                            //Cria a lista e adiciona o arquivo copiado
                            List<string> listaArquivosZipar = new List<string>();
                            listaArquivosZipar.Add(destinoCopy);

                            //Compacta o arquivo copiado
                            string folder = System.IO.Path.GetDirectoryName(fileName);

                            //Verifica se o caminho contém o separador no final
                            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                                folder += Path.DirectorySeparatorChar.ToString();

                            string file = $"{folder}{System.IO.Path.GetFileNameWithoutExtension(fileName)}.zip";

                            //Verifica se o arquivo existe, se sim apaga, pois a classe não substitui os arquivos
                            if (System.IO.File.Exists(file))
                                File.Delete(file);

                            ZipUtil.AddToZipFile(
                                file,
                                listaArquivosZipar,
                                "",
                                null,
                                false);

                            //depois que compactar apaga arquivo de copia e também o atual
                            if (System.IO.File.Exists(file))
                            {
                                // The live file is deleted only when the zip exists. A zip step
                                // that produces no file leaves the copy and the log in place.
                                File.Delete(destinoCopy);
                                File.Delete(fileName);
                            }
                        }
                        catch
                        {
                            //Caso falha da compactação apaga a copia
                            File.Delete(destinoCopy);
                        }
                    }
                }
                catch (Exception err)
                {
                    RetornaExcecao(err);
                }
            }
        }
        #endregion

        #region Métodos Notificação

        /// <summary>
        /// Método  InicializaControleNotificao  sem retorno.
        /// </summary>
        /// <param name="TempVerificacaoLog">parâmetro TempVerificacaoLog do tipo int.</param>
        /// <param name="numeroUnidadeNegocio">Número da unidade do negócio</param>
        /// <param name="fazLimpezaAoIniciar">Indica se faz a limpeza na base ao iniciar</param>
        public void InicializaControleNotificao(int TempVerificacaoLog, int numeroUnidadeNegocio, bool fazLimpezaAoIniciar = true)
        {
            // This fixes the business unit for every later connection lookup, on all threads.
            _numeroUNAtendimento = numeroUnidadeNegocio;
            intervaloTimer = TempVerificacaoLog;
            //Volta dez segundos, para iniciar o timer e ja mostrar  se houver logs da aplicação analizada
            _ultimaVerificacao = System.DateTime.Now.Subtract(new System.TimeSpan(0, 0, 10));
            _dataUltimaMsgEx = System.DateTime.Now.Subtract(new System.TimeSpan(0, 0, 10));

            //Zerando Os Controles De Ticks
            _ticksVerErro = DateTime.Now.Ticks;
            _ticksNotificacao = DateTime.Now.Ticks;

            //Setando a variavel como true pois o timer esta ativo
            this._controleNotificacaoAtivo = true;

            // Background thread, so it never keeps the process alive. It stops when
            // _controleNotificacaoAtivo becomes false.
            this._ThreadLog = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadLogPolling));
            this._ThreadLog.Name = "ThreadLogNotificacao";
            this._ThreadLog.IsBackground = true;
            this._ThreadLog.Start();

            //Faz limpeza de Log na inicialização
            if (fazLimpezaAoIniciar)
            {
                using (NVSLogAplicacao logNegocio = new NVSLogAplicacao(numeroUnidadeNegocio))
                {
                    ApagaLogs(logNegocio, QtdeMaximaRegistrosManterLog);
                }
            }
        }

        /// <summary>
        /// Inicializa o controlador de notificações
        /// </summary>
        /// <param name="TempVerificacaoLog"></param>
        public void InicializaControleNotificao(int TempVerificacaoLog, bool fazLimpezaAoIniciar = true)
        {
            intervaloTimer = TempVerificacaoLog;
            //Volta dez segundos, para iniciar o timer e ja mostrar  se houver logs da aplicação analizada
            _ultimaVerificacao = System.DateTime.Now.Subtract(new System.TimeSpan(0, 0, 10));
            _dataUltimaMsgEx = System.DateTime.Now.Subtract(new System.TimeSpan(0, 0, 10));

            //Zerando Os Controles De Ticks
            _ticksVerErro = DateTime.Now.Ticks;
            _ticksNotificacao = DateTime.Now.Ticks;

            //Setando a variavel como true pois o timer esta ativo
            this._controleNotificacaoAtivo = true;

            this._ThreadLog = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadLogPolling));
            this._ThreadLog.IsBackground = true;
            this._ThreadLog.Start();

            if (fazLimpezaAoIniciar)
                //Faz limpeza de Log na inicialização            
                using (NVSLogAplicacao logNegocio = RetornaNegocioLog())
                    ApagaLogs(logNegocio, QtdeMaximaRegistrosManterLog);
        }

        /// <summary>
        /// Método EncerraControleNotificao  sem retorno.
        /// </summary>
        public void EncerraControleNotificao()
        {
            //Setando a variavel como false pois o timer esta ativo
            this._controleNotificacaoAtivo = false;

            // Waits up to 500 ms for the poll loop to notice the flag. Abort is used only when
            // StaticSettings allows it.
            if (this._ThreadLog != null)
                if (!this._ThreadLog.Join(500))
                    if (StaticSettings.USE_THREAD_ABORT)
                        this._ThreadLog.Abort();

            this._ThreadLog = null;
        }

        /// <summary>
        /// Prrocesso de Polling
        /// </summary>
        private void ThreadLogPolling()
        {
            // Polls every 300 ms. The database is queried only after intervaloTimer seconds have
            // passed since the last query.
            while (this._controleNotificacaoAtivo)
            {
                try
                {
                    if (this.VerificaExisteLog())
                        this.NovaMensagemLogAplicacao();
                }
                catch (System.Exception err)
                {
                    // Errors during shutdown are not logged, so stopping does not add spurious
                    // entries.
                    if (this._controleNotificacaoAtivo)//Se a tela está fechando nao gera o log
                        GeraLog("Exception ao processar novas mensagens de log: " + err.Message + err.StackTrace, CategoriaLogAplicacao.ExceptionGenerico);
                }

                System.Threading.Thread.Sleep(300);
            }
        }

        /// <summary>
        /// Método VerificaExisteLog  com retorno do tipo boolean.
        /// </summary>
        /// <returns>Retorno do método (boolean).</returns>
        private bool VerificaExisteLog()
        {
            bool retorno = false;

            if (Logger.TestaConexaoDB())
            {
                TimeSpan timeSpanVerificacao = new TimeSpan(System.DateTime.Now.Ticks - this._ticksNotificacao);

                if (timeSpanVerificacao.TotalSeconds > intervaloTimer)
                {
                    // Moves _dataUltimaMsgEx forward to the "Registro" of the first row, so the
                    // same entries do not notify again. This relies on the rows being ordered.
                    DataTable tabela;
                    using (NVSLogAplicacao logNegocio = RetornaNegocioLog())
                        tabela = logNegocio.PossuiLogParaExibicao(this._dataUltimaMsgEx);
                    retorno = tabela.Rows.Count > 0;
                    _ticksNotificacao = DateTime.Now.Ticks;

                    if (retorno)
                        this._dataUltimaMsgEx = (DateTime)tabela.Rows[0]["Registro"];
                }
            }

            return retorno;
        }

        public static void ApagaLogs(string stringConexao, int qtdeMaximaRegistrosParaManter)
        {
            using (NVSLogAplicacao log = new NVSLogAplicacao(stringConexao))
            {
                ApagaLogs(log, qtdeMaximaRegistrosParaManter);
            }
        }

        public static void ApagaLogs(NVSLogAplicacao logNegocio, int qtdeMaximaRegistrosParaManter)
        {
            lock (_controleLock)
            {
                logNegocio.ApagarLogs(qtdeMaximaRegistrosParaManter);
            }
        }

        /// <summary>
        /// Método NovaMensagemLogAplicacao  sem retorno.
        /// </summary>
        private void NovaMensagemLogAplicacao()
        {
            if (OnNovaMensagemLogAplicacao != null)
                OnNovaMensagemLogAplicacao(this, new System.EventArgs());
        }

        /// <summary>
        /// Método privado que retorna a tag do erro que esta no parametro
        /// </summary>
        /// <param name="tagErro">Tag do erro</param>
        /// <returns>Descrição da tag do erro</returns>
        private static string RetornaMensagemTagErro(int tagErro)
        {
            // Tag 0 or the absence of a handler gives an empty string. The caller then falls back
            // to the database or to "Tag n".
            if (_messageManager != null && tagErro != 0)
            {
                TraducaoEvento evento = new TraducaoEvento(tagErro);
                _messageManager(null, evento);
                return (evento.Texto);
            }
            return string.Empty;
        }

        #endregion

        #endregion

        /// <summary>
        /// A mutable pair, so the time can be reset in place without replacing the list item.
        /// </summary>
        private sealed class _LogTela
        {
            private DateTime _valor;
            private string _chave;


            public _LogTela(System.DateTime value, string key)
            {
                this.Value = value;
                this.Key = key;
            }

            public DateTime Value
            {
                get { return this._valor; }
                set { this._valor = value; }
            }

            public string Key
            {
                get { return this._chave; }
                set { this._chave = value; }
            }
        }

        /// <summary>
        /// Evento que é disparado quando o serviço de notificações verificar que existe novas mensagens no log de aplicação
        /// </summary>
        public event System.EventHandler OnNovaMensagemLogAplicacao;

        /// <summary>
        /// Manipuladores responsáveis por traduzir a tag de erro em texto
        /// </summary>
        private static event System.EventHandler<TraducaoEvento> _messageManager;

        /// <summary>
        /// Evento disparado para obter o texto de uma tag de erro
        /// </summary>
        public static event EventHandler<TraducaoEvento> OnTraducaodeTag
        {
            add { _messageManager += value; }
            remove { _messageManager -= value; }
        }
        #region Thread LOG
        /// <summary>
        /// Campo que guarda a Thread para Log
        /// </summary>
        private System.Threading.Thread _ThreadLog = null;
        #endregion
    }
}
