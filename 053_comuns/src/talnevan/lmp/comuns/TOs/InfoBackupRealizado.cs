namespace talnevan.lmp.comuns.TOs
{
    /// <summary>
    /// Usado para informar se foi realizado algum backup
    /// </summary>
    public class InfoBackupRealizado
    {
        /// <summary>
        /// The default of zero matches neither listed backup kind, so it reads as unset.
        /// </summary>
        private int idBackup;

        /// <summary>
        /// /*1 - FullServer, 2 - Full Scale */
        /// </summary>
        public int IdBackup
        {
            get => idBackup;
            set => idBackup = value;
        }

        /// <summary>
        /// Default DateTime.MinValue means no backup has been recorded.
        /// </summary>
        private System.DateTime dataHoraUltimoBackup;

        public System.DateTime DataHoraUltimoBackup
        {
            get => dataHoraUltimoBackup;
            set => dataHoraUltimoBackup = value;
        }
    }
}
