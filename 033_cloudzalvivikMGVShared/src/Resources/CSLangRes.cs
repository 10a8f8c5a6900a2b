namespace System.Resources
{
    /// <summary>
    /// Language resources of the shared TOs.
    /// </summary>
    internal static class CSLangRes
    {
        internal const string NaoImplementadoEmExportarAcumuladosTO = "DescricaoTO não implementado em ExportarAcumuladosTO";
    }
}
