/*
 * Sends application log messages to the static Componentes.Logger.Logger, whose target lives in
 * shared static settings: log file, database flag, text-only flag, cleanup flag and connection
 * string. Each synchronous method takes Locker, sets those settings (through PreparaLogger or
 * directly) and then calls Logger.GeraLog, so no other thread can retarget the logger between the
 * two steps. Settings keep whatever the last call left, so each method sets what it relies on;
 * methods that skip PreparaLogger keep the previous connection string. The asynchronous overloads
 * fill a LogAplicacaoEntidade and queue it through the base class.
 */
using System;
using System.IO;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comuns
{
    public class LoggerApp : AlnolorLogAssincrono
    {
        /// <summary>
        /// Backing field of the lazily created instance; stays null until Instancia is first read.
        /// </summary>
        private static LoggerApp instancia = null;
        public static LoggerApp Instancia
        {
            get
            {
                // Built on the first read; every later read returns the same object.
                instancia = instancia ?? new LoggerApp();
                return instancia;
            }
        }

        /// <summary>
        /// Guards the configure-then-write sequence on the static Logger settings; the methods in
        /// this class share this one lock object.
        /// </summary>
        private static object Locker = new object();

        /// <summary>
        /// The delegate runs synchronously on a new entry before anything is queued, so if it
        /// throws, no entry is added. The entry goes into the Instancia queue.
        /// </summary>
        public void GeraLogAssincrono(Action<LogAplicacaoEntidade> logAction)
        {
            var log = new LogAplicacaoEntidade();
            logAction(log);

            Instancia.AdicionaNaFila(log);
        }


        public void GeraLogAssincrono(string mensagem, CategoriaLogAplicacao categoria, int? periferico = null, string referencia = null, int? usuario = null, bool tentaSalvarNoBD = true)
        {
            // Takes Locker so these settings are not swapped while another thread's GeraLog
            // variant is writing; the queued entry itself is written later by the base class.
            lock (Locker)
            {
                PreparaLogger(tentaSalvarNoBD);
            }

            // PadRight(30) makes the string at least 30 characters long, so Substring(0, 30)
            // cannot throw. "ABC" pads to 30 characters and trims back to "ABC". A 40-character
            // value keeps only its first 30 characters, minus trailing spaces.
            if (referencia != null)
                referencia = referencia.PadRight(30).Substring(0, 30).Trim();

            // The lambda captures referencia after it has been cut to at most 30 characters.
            GeraLogAssincrono(p =>
            {
                p.InfoLog = mensagem;
                p.Categoria = (int)categoria;
                p.Usuario = usuario;
                p.Referencia = referencia;
                p.Periferico = periferico;
            });
        }

        /// <summary>
        /// Private, so the only instance is the one Instancia creates.
        /// </summary>
        private LoggerApp() : base()
        {

        }

        /// <summary>
        /// Puts the shared Logger into its default state: file LOG\MGV6.LOG under the common data
        /// area, text-only mode off and cleanup on. The database flag comes from the caller.
        /// Callers that need something else overwrite these settings after this call.
        /// </summary>
        private static void PreparaLogger(bool tentaSalvarNoBD = true)
        {
            var caminho = System.IO.Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "LOG", "MGV6.LOG");

            Componentes.Logger.Logger.ArquivoLog = caminho;
            Componentes.Logger.Logger.GravaNoBD = tentaSalvarNoBD;
            // Turns off any text-only mode left by an earlier specialized method.
            Componentes.Logger.Logger.GravaApenasNoArqTxt = false;
            Componentes.Logger.Logger.RealizaLimpezaLogsAoLogar = true;

            // In central mode with a central store, that store's connection string is used.
            // Otherwise the logged-in store's is used, and with neither the string stays empty.
            var connStr = "";
            if (Utils.InformacoesMGV.ModoCentral && Utils.InformacoesMGV.LojaCentral != null)
                connStr = Utils.InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
            else if (Utils.InformacoesMGV.LojaLogada != null)
                connStr = Utils.InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada;

            Componentes.Logger.Logger.StringConexao = connStr;
        }

        /// <summary>
        /// onlyWriteToLogFile is applied after PreparaLogger, because PreparaLogger sets text-only
        /// mode back to false.
        /// </summary>
        public static void GeraLog(string mensagem, CategoriaLogAplicacao categoria, bool onlyWriteToLogFile = false, bool tentaSalvarNoBD = true)
        {
            lock (Locker)
            {
                PreparaLogger(tentaSalvarNoBD);
                Componentes.Logger.Logger.GravaApenasNoArqTxt = onlyWriteToLogFile;

                Componentes.Logger.Logger.GeraLog(mensagem, categoria);
            }
        }


        /// <summary>
        /// A non-null dsn replaces the connection string chosen by PreparaLogger, only for this
        /// write and any later calls that do not prepare again.
        /// </summary>
        public static void GeraLog(CategoriaLogAplicacao categoria, Exception err, string classe, string metodo, bool bancoCentral = false, bool tentaSalvarNoBD = true, string dsn = null)
        {
            lock (Locker)
            {
                PreparaLogger(tentaSalvarNoBD);
                if (dsn != null)
                    Componentes.Logger.Logger.StringConexao = dsn;

                Componentes.Logger.Logger.GeraLog(categoria, err, classe, metodo);
            }

        }

        /// <summary>
        /// Logs by the number TagErro instead of by message text. The reference is cut to 30
        /// characters the same way as in the other overloads.
        /// </summary>
        public static void GeraLog(int TagErro, CategoriaLogAplicacao categoria, int? periferico, string referencia, int? usuario, bool bancoCentral = false, bool tentaSalvarNoBD = true)
        {
            lock (Locker)
            {
                if (referencia != null)
                    referencia = referencia.PadRight(30).Substring(0, 30).Trim();

                PreparaLogger(tentaSalvarNoBD);

                Componentes.Logger.Logger.GeraLog(TagErro, categoria, periferico, referencia, usuario);
            }
        }

        /// <summary>
        /// Shorthand that logs at INFO through the four-parameter overload, with default flags.
        /// </summary>
        public static void GeraLog(string mensagem)
        {
            GeraLog(mensagem, CategoriaLogAplicacao.INFO);
        }

        /// <summary>
        /// Resolves to the seven-parameter overload below, with periferico and referencia set to
        /// null.
        /// </summary>
        public static void GeraLog(string mensagem, CategoriaLogAplicacao categoria, int? usuario)
        {
            GeraLog(mensagem, categoria, null, null, usuario);
        }

        public static void GeraLog(string mensagem, CategoriaLogAplicacao categoria, int? periferico, string referencia, int? usuario, bool bancoCentral = false, bool tentaSalvarNoBD = true)
        {
            lock (Locker)
            {
                if (referencia != null)
                    referencia = referencia.PadRight(30).Substring(0, 30).Trim();

                PreparaLogger(tentaSalvarNoBD);

                Componentes.Logger.Logger.GeraLog(mensagem, categoria, periferico, referencia, usuario, null);
            }
        }

        /// <summary>
        /// Unlike the next overload, this one lets the caller turn off the database write.
        /// </summary>
        public static void GeraLog(CategoriaLogAplicacao categoria, Exception err, string classe, string metodo, int? usuario, string referencia, bool bancoCentral = false, bool tentaSalvarNoBD = true)
        {
            lock (Locker)
            {
                if (referencia != null)
                    referencia = referencia.PadRight(30).Substring(0, 30).Trim();

                PreparaLogger(tentaSalvarNoBD);

                Componentes.Logger.Logger.GeraLog(categoria, err, classe, metodo, usuario, referencia);
            }
        }

        public static void GeraLog(CategoriaLogAplicacao categoria, Exception err, string classe, string metodo, int? usuario, string referencia = null)
        {
            lock (Locker)
            {
                if (referencia != null)
                    referencia = referencia.PadRight(30).Substring(0, 30).Trim();

                // Called without arguments, so the database flag is always true here.
                PreparaLogger();

                Componentes.Logger.Logger.GeraLog(categoria, err, classe, metodo, usuario, referencia);
            }
        }


        #region CARGA REMOTA 

        /// <summary>
        /// Writes to LOG_IMP_AUT.TXT and keeps the connection string PreparaLogger chose. The
        /// message is built from its parts: loja 12, metodo "Importar", empty classe and msg "x"
        /// give "Loja: 12 - Método: Importar - Msg: x". With loja 0 the text starts with " -
        /// Método".
        /// </summary>
        public static void GeraLogCRBD(int loja, string metodo, string classe, string msg, CategoriaLogAplicacao categoria = CategoriaLogAplicacao.ERRO)
        {
            lock (Locker)
            {
                PreparaLogger();

                Componentes.Logger.Logger.GravaNoBD = true;
                Componentes.Logger.Logger.GravaApenasNoArqTxt = false;
                Componentes.Logger.Logger.RealizaLimpezaLogsAoLogar = true;
                var pathLogs = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "LOG");

                // The LOG folder is created on demand, so the first write to a new file does not
                // fail because the folder is missing.
                if (!Directory.Exists(pathLogs))
                    Directory.CreateDirectory(pathLogs);

                var nomeArq = "LOG_IMP_AUT.TXT";

                Componentes.Logger.Logger.ArquivoLog = Path.Combine(pathLogs, nomeArq);

                var sMsg = string.Empty;
                if (loja > 0)
                    sMsg = "Loja: " + loja.ToString();

                if (!string.IsNullOrEmpty(metodo))
                    sMsg = sMsg + " - Método: " + metodo;

                if (!string.IsNullOrEmpty(classe))
                    sMsg = sMsg + " - Classe: " + classe;

                sMsg = sMsg + " - Msg: " + msg;

                Componentes.Logger.Logger.GeraLog(sMsg, categoria);
            }
        }

        /// <summary>
        /// Does not call PreparaLogger, so the connection string is the one the previous call left.
        /// With GravaNoBD off, this call writes only to LOG_GW_TRANSC_P5.TXT.
        /// </summary>
        public static void GeraLogGW(string msg, CategoriaLogAplicacao categoria)
        {
            lock (Locker)
            {
                Componentes.Logger.Logger.GravaNoBD = false;
                Componentes.Logger.Logger.GravaApenasNoArqTxt = true;
                Componentes.Logger.Logger.RealizaLimpezaLogsAoLogar = true;

                var pathLogs = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "LOG");

                if (!Directory.Exists(pathLogs))
                    Directory.CreateDirectory(pathLogs);

                var nomeArq = "LOG_GW_TRANSC_P5.TXT";

                Componentes.Logger.Logger.ArquivoLog = Path.Combine(pathLogs, nomeArq);

                Componentes.Logger.Logger.GeraLog(msg, categoria);
            }

        }

        /// <summary>
        /// Skips Logger and appends the raw text to LOG_TRANSC.TXT, adding no timestamp or line
        /// break. The caller must include any separators.
        /// </summary>
        public static void GeraLogTrasacoes(string msg)
        {
            lock (Locker)
            {
                var pathLogs = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "LOG");

                if (!Directory.Exists(pathLogs))
                    Directory.CreateDirectory(pathLogs);

                var arq = Path.Combine(pathLogs, "LOG_TRANSC.TXT");

                File.AppendAllText(arq, msg);
            }

        }

        /// <summary>
        /// Same file as GeraLogCRBD, but text-only, and with no store prefix in the message.
        /// </summary>
        public static void GeraLogCRTXT(string metodo, string classe, string msg, CategoriaLogAplicacao categoria)
        {
            lock (Locker)
            {
                var pathLogs = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "LOG");

                if (!Directory.Exists(pathLogs))
                    Directory.CreateDirectory(pathLogs);

                var nomeArq = "LOG_IMP_AUT.TXT";

                Componentes.Logger.Logger.ArquivoLog = Path.Combine(pathLogs, nomeArq);

                Componentes.Logger.Logger.GravaNoBD = false;
                Componentes.Logger.Logger.GravaApenasNoArqTxt = true;

                Componentes.Logger.Logger.GeraLog("Método: " + metodo + " - Classe: " + classe + " - Msg: " + msg, categoria);
            }
        }

        /// <summary>
        /// Detailed contingency entries; GeraLogContingenciaResumido writes the summary file with
        /// the same message format.
        /// </summary>
        public static void GeraLogContingencia(string metodo, string classe, string msg, CategoriaLogAplicacao categoria)
        {
            lock (Locker)
            {
                var pathLogs = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "LOG");

                if (!Directory.Exists(pathLogs))
                    Directory.CreateDirectory(pathLogs);

                var nomeArq = "LOG_CONTINGENCIA_ANALITICO.TXT";

                Componentes.Logger.Logger.ArquivoLog = Path.Combine(pathLogs, nomeArq);

                Componentes.Logger.Logger.GravaNoBD = false;
                Componentes.Logger.Logger.GravaApenasNoArqTxt = true;

                Componentes.Logger.Logger.GeraLog("Método: " + metodo + " - Classe: " + classe + " - Msg: " + msg, categoria);
            }
        }

        public static void GeraLogContingenciaResumido(string metodo, string classe, string msg, CategoriaLogAplicacao categoria)
        {
            lock (Locker)
            {
                var pathLogs = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "LOG");

                if (!Directory.Exists(pathLogs))
                    Directory.CreateDirectory(pathLogs);

                var nomeArq = "LOG_CONTINGENCIA_RESUMIDO.TXT";

                Componentes.Logger.Logger.ArquivoLog = Path.Combine(pathLogs, nomeArq);

                Componentes.Logger.Logger.GravaNoBD = false;
                Componentes.Logger.Logger.GravaApenasNoArqTxt = true;

                Componentes.Logger.Logger.GeraLog("Método: " + metodo + " - Classe: " + classe + " - Msg: " + msg, categoria);
            }
        }

        /// <summary>
        /// The category is always Atencao, whatever the message is.
        /// </summary>
        public static void GeraLogCRTCP_TXT(string mensagem)
        {
            lock (Locker)
            {
                var pathLogs = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "LOG");

                if (!Directory.Exists(pathLogs))
                    Directory.CreateDirectory(pathLogs);

                var nomeArq = "LOG_CARGA_REMOTA_TCP.TXT";

                Componentes.Logger.Logger.ArquivoLog = Path.Combine(pathLogs, nomeArq);

                Componentes.Logger.Logger.GravaNoBD = false;
                Componentes.Logger.Logger.GravaApenasNoArqTxt = true;

                Componentes.Logger.Logger.GeraLog(mensagem, CategoriaLogAplicacao.Atencao);
            }
        }

        #endregion

        #region PAINEL IOT

        /// <summary>
        /// Puts Classe before Método in the message, the reverse of the other specialized methods.
        /// </summary>
        public static void GeraLogIoT(string metodo, string classe, string msg, CategoriaLogAplicacao categoria)
        {
            lock (Locker)
            {
                var pathLogs = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "LOG");

                if (!Directory.Exists(pathLogs))
                    Directory.CreateDirectory(pathLogs);

                var nomeArq = "LOG_IoT.TXT";

                Componentes.Logger.Logger.ArquivoLog = Path.Combine(pathLogs, nomeArq);

                Componentes.Logger.Logger.GravaNoBD = false;
                Componentes.Logger.Logger.GravaApenasNoArqTxt = true;

                Componentes.Logger.Logger.GeraLog("Classe: " + classe + " - Método: " + metodo + " - Msg: " + msg, categoria);
            }
        }

        #endregion
    }
}
