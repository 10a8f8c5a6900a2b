namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Translation tags of the messages the MGV6 data classes raise; the exceptions translate
    /// the tag (the MGV7 twins pass the same numbers as text).
    /// </summary>
    public static class TraducaoMensagens
    {
        public const string _998 = "998";
        public const string _6996 = "6996";
        public const string _6997 = "6997";
        public const string _6998 = "6998";
        public const string _106527 = "106527";
    }
}
