/*
 * Records a backup event three ways: a local log entry and a general log entry through LoggerLMP,
 * then a timestamped line written to a shared text file under the common data area.
 */
namespace talnevan.lmp.comuns.Backup
{
    using System;
    using System.IO;
    using Alnolor.Componentes.Logger;
    using CategoriaLogAplicacao = global::Alnolor.Componentes.Logger.CategoriaLogAplicacao;

    public class LoggerEventoBackup
    {
        public LoggerEventoBackup()
        {
        }

        /// <summary>
        /// Every call of GeraEventoNoArquivo locks on this, so writers in this process cannot
        /// interleave their writes to the file.
        /// </summary>
        public static object locker = new object();

        public static void GeraEvento(
          string mensagem,
          string metodo,
          string classe,
          int idAssinatura,
          CategoriaLogAplicacao categoria)
        {
            Log.LoggerLMP.Instancia.GeraLogLocal(categoria, mensagem, metodo, classe, idAssinatura, 0, (Exception)null);
            Log.LoggerLMP.GeraLog(mensagem, categoria);

            // The message ends with a newline, so each event takes its own line in the file.
            LoggerEventoBackup.GeraEventoNoArquivo(string.Format("{0} - id Assinatura: {1} - Mensagem: {2}", DateTime.Now, idAssinatura, (mensagem + Environment.NewLine)));
        }

        private static void GeraEventoNoArquivo(string s)
        {
            string str = Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComum() + "\\BackupLojas\\EventosBackup.txt";

            lock (LoggerEventoBackup.locker)
            {
                if (File.Exists(str))
                    File.AppendAllText(str, s);
                else
                    File.WriteAllText(str, s);
            }
        }
    }
}
