namespace Alnolor.MIT.Comuns.Enumerates
{
    /// <summary>
    /// Category of a native media file (tbArquivoMidiaNativa.ARQ_CATEGORIA); the values come from the database.
    /// </summary>
    public enum CategoriaMidiasNativas
    {
    }
}
