namespace talnevan.lmp.comuns.Backup
{
    /// <summary>
    /// Classe referente ao controle de backup.
    /// </summary>
    public class ControleBackup
    {
        /// <summary>
        /// Data e hora de execução do ultimo backup.
        /// </summary>
        private System.DateTime dataHoraExecucaoBackup;

        /// <summary>
        /// Data e hora de envio do ultimo backup.
        /// </summary>
        private System.DateTime dataHoraEnvioBackup;

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public ControleBackup()
        {
        }

        /// <summary>
        /// Propriedade para obter ou definir a data e hora de execução do ultimo backup.
        /// </summary>
        public System.DateTime DataHoraExecucaoBackup
        {
            // Until a value is assigned this returns DateTime.MinValue, so callers cannot tell
            // "never backed up" apart from a real date without checking for that value.
            get
            {
                return dataHoraExecucaoBackup;
            }

            // The value is stored as given, with no check that it is not in the future or later
            // than the send time.
            set
            {
                dataHoraExecucaoBackup = value;
            }
        }

        /// <summary>
        /// Propriedade para obter ou definir a data e hora de envio do ultimo backup.
        /// </summary>
        public System.DateTime DataHoraEnvioBackup
        {
            get
            {
                return dataHoraEnvioBackup;
            }

            // Nothing ties this to the execution time; a send may be recorded before any execution
            // is set.
            set
            {
                dataHoraEnvioBackup = value;
            }
        }
    }
}
