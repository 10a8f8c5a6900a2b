namespace cloud.zalvivik.izix.model.Helpers
{
    public static class StringExtensions
    {
        /// <summary>
        /// Converts CRLF and CR line breaks to LF.
        /// </summary>
        public static string NormalizeLineEndings(this string texto)
        {
            return texto?.Replace("\r\n", "\n").Replace("\r", "\n");
        }
    }
}
