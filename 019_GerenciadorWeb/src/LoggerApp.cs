/*
 * Writes application log lines through the static Logger, either to a business unit's database, to
 * the central database, or to text files in the log folder. Each method takes the same lock, sets
 * Logger's static destination fields, and then calls GeraLog. Because of the lock, one of these
 * methods cannot change those fields while another is still writing its line. The fields keep
 * their values after a call, so every method sets the file and the database/text flags itself.
 */
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.Utils;
using System;
using System.IO;

namespace GerenciadorWeb
{
    internal class LoggerApp
    {
        /// <summary>
        /// Shared by all four methods, so setting Logger's static fields and writing the line
        /// happen as one step per call.
        /// </summary>
        private static object Locker = new object();
        public static void GeraLogBD(String metodo, String classe, string msg, CategoriaLogAplicacao categoria, Int32 numeroUnidadeNegocio)
        {
            lock (Locker)
            {
                Logger.GravaNoBD = true;
                Logger.GravaApenasNoArqTxt = false;
                Logger.RealizaLimpezaLogsAoLogar = false;

                // A positive unit number logs to that unit's database. Zero or a negative number
                // uses the central database in central mode, and otherwise the text file only; for
                // example, 0 outside central mode gives text only.
                if (numeroUnidadeNegocio > 0)
                {
                    Logger.StringConexao = ControleConexoesBancos.Objeto.ObtemConexaoUN(numeroUnidadeNegocio);
                }
                else if (InformacoesMGV.ModoCentral)
                {
                    Logger.StringConexao = ControleConexoesBancos.Objeto.StringConexaoMatriz;
                }
                else
                {
                    Logger.GravaNoBD = false;
                    Logger.GravaApenasNoArqTxt = true;
                }
                // Creates the log folder if it is absent, so ArquivoLog points into an existing
                // directory.
                var dirLog = Funcoes.GetLogPath();
                if (!Directory.Exists(dirLog))
                {
                    Directory.CreateDirectory(dirLog);
                }

                String nomeArquivoLog = "LOG_GERENCIADOR_WEB.TXT";

                Logger.ArquivoLog = Path.Combine(dirLog, nomeArquivoLog);

                Logger.RealizaLimpezaLogsAoLogar = false;

                // If both names are blank or whitespace, the bare message is logged; otherwise a
                // Gerenciador Web prefix is added. Null names throw on Trim.
                if (metodo.Trim().Length == 0 && classe.Trim().Length == 0)
                    Logger.GeraLog(msg, categoria);
                else
                    Logger.GeraLog("Gerenciador Web - Método: " + metodo + " - Classe: " + classe + " - Msg: " + msg, categoria);
            }
        }

        public static void GeraLogTXT(String metodo, String classe, String msg, CategoriaLogAplicacao categoria)
        {
            lock (Locker)
            {
                // Null characters become spaces and the ends are trimmed; a null msg throws here.
                msg = msg.Replace('\0', ' ').Trim();

                var dirLog = Funcoes.GetLogPath();
                if (!Directory.Exists(dirLog))
                {
                    Directory.CreateDirectory(dirLog);
                }

                String nomeArquivoLog = "LOG_GERENCIADOR_WEB.TXT";

                Logger.ArquivoLog = Path.Combine(dirLog, nomeArquivoLog);
                // Forces text-only output, overriding database flags left by an earlier GeraLogBD
                // call.
                Logger.GravaNoBD = false;
                Logger.GravaApenasNoArqTxt = true;
                Logger.GeraLog("Gerenciador Web - Método: " + metodo + " - Classe: " + classe + " - Msg: " + msg, categoria);
            }
        }

        public static void GeraLogIoT(String metodo, String classe, string msg, CategoriaLogAplicacao categoria)
        {
            lock (Locker)
            {
                msg = msg.Replace('\0', ' ').Trim();

                var dirLog = Funcoes.GetLogPath();
                if (!Directory.Exists(dirLog))
                {
                    Directory.CreateDirectory(dirLog);
                }

                // Same as GeraLogTXT, but the lines go to a separate file.
                String nomeArquivoLog = "LOG_IoT.TXT";

                Logger.ArquivoLog = Path.Combine(dirLog, nomeArquivoLog);
                Logger.GravaNoBD = false;
                Logger.GravaApenasNoArqTxt = true;
                Logger.GeraLog("Gerenciador Web - Método: " + metodo + " - Classe: " + classe + " - Msg: " + msg, categoria);
            }
        }

        public static void GeraLogDebug(String metodo, String classe, string msg, CategoriaLogAplicacao categoria)
        {
            lock (Locker)
            {
                var dirLog = Funcoes.GetLogPath();
                if (!Directory.Exists(dirLog))
                {
                    Directory.CreateDirectory(dirLog);
                }

                String nomeArquivoLog = "LOG_DEBUG.TXT";

                Logger.ArquivoLog = Path.Combine(dirLog, nomeArquivoLog);
                Logger.GravaNoBD = false;
                Logger.GravaApenasNoArqTxt = true;

                // Unlike the other text logs, the message keeps null characters and gets no
                // Gerenciador Web prefix.
                Logger.GeraLog("Método: " + metodo + " - Classe: " + classe + " - Msg: " + msg, categoria);
            }
        }
    }
}
