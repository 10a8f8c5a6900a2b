/*
 * Log callback for the MarkTraceV3 reader: sender, an EnumTipoLog severity and the message text.
 */
namespace Alnolor.Componentes.Leitores.Tag.MarkTraceV3
{
    #region Logs
    public delegate void LeitorMarkTraceV3LogEventHandler(object sender, EnumTipoLog tipoLog, string mensagemLog);

    public enum EnumTipoLog
    {
        Error, Warning, Info, Debug
    }

    #endregion
}
