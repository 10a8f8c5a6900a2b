namespace Alnolor.MGV6
{
    /// <summary>
    /// All members are const, so other assemblies embed these values when compiled and must be
    /// rebuilt after any change here.
    /// </summary>
    public class InfoVersao
    {
        /// <summary>
        /// Versão atual do aplicativo.
        /// </summary>
        public const string VersaoAplicacao = "1.6.224";

        /// <summary>
        /// Versão do Assembly, gerado pelo compilador.
        /// </summary>
        public const string VersaoAssembly = VersaoAplicacao + ".2022";

        /// <summary>
        /// Data em que foi gerada a versão deste aplicativo.
        /// </summary>
        public const string VersaoData = "15/08/2022";

        /// <summary>
        /// Estágio de desenvolvimento do aplicativo.
        /// </summary>
        public const string EstagioDesenvolvimento = "";
    }
}
