namespace Alnolor.MGV7.WM
{
    /// <summary>
    /// Columns of the TCP load log table that LogCargaRemotaTCP.ConsultaLogs returns: the stored
    /// (encrypted) log and the readable one it adds.
    /// </summary>
    internal static class FormIDsMensagemLog
    {
        public const string COLUNA_LOG_OFUSCADO = "LCR_DESCRICAO";
        public const string COLUNA_LOG_LEGIVEL = "MENSAGEM_RETORNO";
    }
}
