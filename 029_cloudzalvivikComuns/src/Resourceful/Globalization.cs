namespace cloud.zalvivik.comuns.Resourceful
{
    /// <summary>
    /// Textos fixos de recursos visuais.
    /// </summary>
    public static class Globalization
    {
        /// <summary>
        /// Estilos de fonte oferecidos por padrão (FontsHelper).
        /// </summary>
        public static class Estilo
        {
            public const string Book = "Book";
            public const string Black = "Black";
            public const string Bold = "Bold";
            public const string ExBold = "ExBold";
            public const string SemiBold = "SemiBold";
            public const string Light = "Light";
        }
    }
}
