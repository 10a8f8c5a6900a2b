/*
 * Funnels application logging through the shared static Logger, reconfiguring its destination (a
 * text file in the LOG folder of the common data area, or the database) before each write.
 * Logger's settings are global, so every write path runs under the same Locker, which keeps each
 * set of settings together with the write that uses it. GeraLogTXT collapses a consecutive repeat
 * in the same file. GeraLogBDEmLote sends a table built by PrepraDadosLog in one batch. A
 * background thread started by InicializaMonitoramentoLogs drains messages queued by
 * EnfileirarMsgLog into debug.txt about every two seconds, until EncerraMonitoramentoLogs stops
 * it.
 */
using System;
using System.Data;
using System.Collections.Concurrent;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace Alnolor.MIT.Comuns
{
    public class LoggerApp
    {
        //CWC168408 - Devido ao ERROR:CSP316 (configuração e inicialização singleton)
        private static LoggerApp _Instancia; 

        /// <summary>
        /// Created on first read and reused afterwards; every logging method is static and works
        /// without it.
        /// </summary>
        public static LoggerApp Instancia
        {
            get
            {
                if (_Instancia == null)
                {
                    _Instancia = new LoggerApp();
                }
                return _Instancia;
            }
        }

        /// <summary>
        /// Each method sets ArquivoLog, GravaNoBD and the related flags and then logs inside this
        /// lock, so another thread cannot redirect a write halfway through. The lock is reentrant
        /// for the thread that holds it, which lets the exception overload of GeraLogBD call the
        /// string overload.
        /// </summary>
        private static readonly object Locker = new object();

        public static void GeraLogBD(string conexao, int loja, string metodo, string msg, CategoriaLogAplicacao categoria)
        {
            lock (Locker)
            {
                string pathPastaLogs = InfoProduto.AreaSalvacaoDadosComum() + @"\LOG";

                if (!System.IO.Directory.Exists(pathPastaLogs))
                    System.IO.Directory.CreateDirectory(pathPastaLogs);

                Logger.ArquivoLog = Metodos.CompositeFullPath(pathPastaLogs, @"\LOGLOJAS.TXT");
                Logger.GravaNoBD = true;
                Logger.GravaApenasNoArqTxt = false;

                // conexao must not be null, because Trim is called on it; an empty or blank value
                // keeps the Logger.StringConexao set by an earlier call.
                if (conexao.Trim().Length > 0)
                    Logger.StringConexao = conexao;

                // Example: loja 7, metodo Sync and msg timeout are written as Loja: 7 - Método:
                // Sync - Msg: timeout.
                Logger.GeraLog(string.Format("Loja: {0} - Método: {1} - Msg: {2}", loja, metodo, msg), categoria);
            }
        }

        public static void GeraLogBD(string conexao, int loja, string metodo, Exception exception, CategoriaLogAplicacao categoria)
        {
            lock (Locker)
            {
                // Only the outer exception's message and stack trace are recorded; the result then
                // goes through the string overload's Loja/Método prefix.
                string msg = string.Format("Message: {0}; StackTrace :{1}", exception.Message, exception.StackTrace);

                GeraLogBD(conexao, loja, metodo, msg, categoria);
            }
        }

        public static void GeraLogTXT(string metodo, string msg, CategoriaLogAplicacao categoria, string arquivoLog = "")
        {
            lock (Locker)
            {
                string pathPastaLogs = InfoProduto.AreaSalvacaoDadosComum() + @"\LOG";

                if (!System.IO.Directory.Exists(pathPastaLogs))
                    System.IO.Directory.CreateDirectory(pathPastaLogs);

                string nomeArq = @"\LOG.TXT";
                // An empty arquivoLog selects LOG.TXT; otherwise it is taken as a bare file name,
                // so SEAT.TXT becomes \SEAT.TXT inside the LOG folder.
                if (arquivoLog != string.Empty)
                    nomeArq = @"\" + arquivoLog;

                Logger.ArquivoLog = Metodos.CompositeFullPath(pathPastaLogs, nomeArq);
                Logger.GravaNoBD = false;
                Logger.GravaApenasNoArqTxt = true;

                // Faz o tratamento para evitar que todas as mensagens iguais sejam salvas.
                // CWC159993 - Esse tratamento estava fazendo com que o arquivo de log ficasse vazio em algumas 
                // situações onde algumas linhas tinham mensagens iguais.
                if (LastMsg.Equals(msg) && LastArq.Equals(nomeArq))
                    Logger.GeraLog("Idem anterior", categoria);
                else
                {
                    // LastMsg is paired with LastArq, so a repeat only counts within the same file.
                    LastMsg = msg;
                    LastArq = nomeArq;
                    // Only a new message is written with its metodo. The same msg sent to the same
                    // file right after it becomes the line Idem anterior. Example: two calls with
                    // timeout to LOG.TXT write the full line and then Idem anterior, but a call to
                    // another file in between makes the second one full again.
                    Logger.GeraLog(string.Format("Método: {0} - Msg: {1}", metodo, msg), categoria);
                }

            }
        }

        /// <summary>
        /// loja is zero-padded to three digits, so 7 becomes 007 while 1234 stays 1234; going
        /// through GeraLogTXT, SEAT.TXT also gets the repeat collapsing.
        /// </summary>
        public static void GeraLogSEAT(int loja, string metodo, string msg)
        {
            // Gera log em um arquivo separado chamado SEAT.TXT
            GeraLogTXT(metodo, "Loja: " + loja.ToString("000") + " - " + msg, CategoriaLogAplicacao.Informacao, "SEAT.TXT");
        }

        /// <summary>
        /// The file setting is switched to LOG_PLAYER_W.TXT for this batch only. The previous
        /// ArquivoLog is put back, and RealizaLimpezaLogsAoLogar is turned off again, before the
        /// lock is released.
        /// </summary>
        public static void GeraLogBDEmLote(string conexao, bool realizaLimpeza, DataTable dados)
        {
            string arqAtual = string.Empty;

            lock (Locker)
            {
                Logger.GravaNoBD = true;
                Logger.GravaApenasNoArqTxt = false;
                Logger.RealizaLimpezaLogsAoLogar = realizaLimpeza;
                Logger.QtdeMaximaRegistrosManterLog = 100000;

                string pathPastaLogs = InfoProduto.AreaSalvacaoDadosComum() + @"\LOG";

                if (!System.IO.Directory.Exists(pathPastaLogs))
                    System.IO.Directory.CreateDirectory(pathPastaLogs);

                arqAtual = Logger.ArquivoLog;
                Logger.ArquivoLog = Metodos.CompositeFullPath(pathPastaLogs, @"\LOG_PLAYER_W.TXT");

                if (conexao != null && conexao.Trim().Length > 0)
                    Logger.StringConexao = conexao;

                Logger.GeraLogEmLote(dados);

                Logger.RealizaLimpezaLogsAoLogar = false;
                Logger.ArquivoLog = arqAtual;
            }

        }

        /// <summary>
        /// Produces one row per entry of logs, in order, all sharing macAddress and versaoJS; an
        /// empty array yields the columns with no rows, and logs must not be null.
        /// </summary>
        public static DataTable PrepraDadosLog(string macAddress, string versaoJS, string[] logs)
        {
            DataTable logsPlayer = CriaDataTableErros();

            foreach (string s in logs)
            {
                AddLogDataTable(logsPlayer, s, macAddress, versaoJS);
            }

            return logsPlayer;
        }

        private static DataTable CriaDataTableErros()
        {
            DataTable logsPlayer = new DataTable();

            DataColumn c = new DataColumn("LAP_INFO", typeof(string));
            logsPlayer.Columns.Add(c);

            c = new DataColumn("LAP_DATA", typeof(DateTime));
            // With the kind left unspecified, the local DateTime.Now values are not shifted by a
            // time-zone offset when the table is serialized.
            c.DateTimeMode = DataSetDateTime.Unspecified;
            logsPlayer.Columns.Add(c);

            c = new DataColumn("CLG_SEQUENCIAL", typeof(int));
            logsPlayer.Columns.Add(c);

            c = new DataColumn("LAP_USER", typeof(int));
            logsPlayer.Columns.Add(c);

            c = new DataColumn("LAP_REFERENCIA", typeof(string));
            logsPlayer.Columns.Add(c);

            c = new DataColumn("LAP_PERIFERICO", typeof(int));
            logsPlayer.Columns.Add(c);

            c = new DataColumn("LAP_VERSAO_APP", typeof(string));
            logsPlayer.Columns.Add(c);

            c = new DataColumn("LAP_NOME_APP", typeof(string));
            logsPlayer.Columns.Add(c);

            return logsPlayer;
        }

        private static void AddLogDataTable(DataTable dtLogs, string log, string macAddress, string versaoJS)
        {
            DataRow drTbLogPlayer = dtLogs.NewRow();
            drTbLogPlayer["LAP_INFO"] = log;
            drTbLogPlayer["LAP_DATA"] = DateTime.Now;
            // Every row gets the Debug category as an integer and its own timestamp, taken as the
            // row is added; LAP_USER and LAP_PERIFERICO are stored as database null.
            drTbLogPlayer["CLG_SEQUENCIAL"] = (int)CategoriaLogAplicacao.Debug;
            drTbLogPlayer["LAP_USER"] = DBNull.Value;
            drTbLogPlayer["LAP_REFERENCIA"] = macAddress;
            drTbLogPlayer["LAP_PERIFERICO"] = DBNull.Value;
            drTbLogPlayer["LAP_VERSAO_APP"] = versaoJS;
            drTbLogPlayer["LAP_NOME_APP"] = "MIT Player W";
            dtLogs.Rows.Add(drTbLogPlayer);
        }

        /// <summary>
        /// Set true before the worker starts and false by EncerraMonitoramentoLogs; MonitoraLogs
        /// runs while it is true or while messages remain queued.
        /// </summary>
        public static bool threadAtiva = false;
        private static Thread threadTrataLog;

        /// <summary>
        /// Fila das mensagens que serão gravadas no log de debug.
        /// </summary>
        private static readonly ConcurrentQueue<EstruturaLogDebug> FilaMsgLog = new ConcurrentQueue<EstruturaLogDebug>();

        /// <summary>
        /// Enfileirar as mensagens que serão gravadas no log de debug.
        /// </summary>
        /// <param name="classe">Classe que será enviada a mensagem</param>
        /// <param name="msg">Mensagem</param>
        /// <param name="data">Data(Será colocado a data no log)</param>
        public static void EnfileirarMsgLog(string classe, string msg, string data)
        {
            EstruturaLogDebug novaEstrutura = new EstruturaLogDebug();
            novaEstrutura.Classe = classe;
            novaEstrutura.Mensagem = msg;
            novaEstrutura.Data = data;
            // Enqueuing takes no lock and does not write; nothing queued reaches debug.txt unless
            // InicializaMonitoramentoLogs has started the worker.
            FilaMsgLog.Enqueue(novaEstrutura);
        }


        private class EstruturaLogDebug
        {
            public string Data {get;set;}
            public string Classe {get;set;}
            public string Mensagem {get;set;}
        }

        /// <summary>
        /// Método que será chamado na thread para tratar a fila de Logs.
        /// </summary>
        private static void MonitoraLogs()
        {
            Stopwatch s = new Stopwatch();
            s.Restart();
            StringBuilder sb = new StringBuilder();

            while (threadAtiva || FilaMsgLog.Count > 0)
            {
                // Flushes when messages are waiting and either 2000 ms have passed since the last
                // flush or shutdown was requested. Example: messages queued 0.5 s and 1.2 s after
                // a flush are written together once 2 s have elapsed.
                if (FilaMsgLog.Count > 0 && (s.ElapsedMilliseconds >= 2000 || !threadAtiva))
                {
                    try
                    {
                        sb.Clear();
                        // Messages enqueued during the drain join this same batch, each as one
                        // line.
                        while (FilaMsgLog.Count > 0)
                        {
                            EstruturaLogDebug es = null;
                            if (FilaMsgLog.TryDequeue(out es))
                            {
                                sb.AppendLine("Entrou na fila:  " + es.Data + " - " + es.Classe + " - " + es.Mensagem);
                            }
                        }
                        // The batch goes to GeraLogTXT as a single msg, so the repeat check
                        // compares whole batches.
                        LoggerApp.GeraLogTXT("LoggerApp", sb.ToString(), CategoriaLogAplicacao.Informacao, "debug.txt");
                    }
                    finally
                    {
                        s.Restart();
                    }
                }
                Thread.Sleep(1);
            }

        }

        /// <summary>
        /// A background thread does not keep the process alive; threadAtiva is set before Start so
        /// the loop does not find it false and exit at once.
        /// </summary>
        public static void InicializaMonitoramentoLogs()
        {
            threadTrataLog = new Thread(new ThreadStart(MonitoraLogs));
            threadTrataLog.Name = "Monitora Fila de Logs";
            threadTrataLog.IsBackground = true;
            threadAtiva = true;
            threadTrataLog.Start();
        }

        public static void EncerraMonitoramentoLogs()
        { 
            // Clearing the flag lets MonitoraLogs write what is left and return. Join allows 1000
            // ms for that before the thread is aborted, and any exception from Join or Abort is
            // ignored.
            threadAtiva = false;
            try
            {
                if (threadTrataLog != null)
                    if (!threadTrataLog.Join(1000))
                        threadTrataLog.Abort();
            }
            catch { //Não faz nada aqui se não consegue matar a thread.
            }
        }

        /// <summary>
        /// Esta variável será utilizada para evitar que a função GeraLogTXT grave a mesma mensagem em linhas consecutivas.
        /// </summary>
        private static string LastMsg = string.Empty;

        /// <summary>
        /// Arquivo onde LastMsg foi gravada.
        /// </summary>
        private static string LastArq = string.Empty;
    }
}
