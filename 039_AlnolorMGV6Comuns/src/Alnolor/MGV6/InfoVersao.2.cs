namespace Alnolor.MGV6
{
    /// <summary>
    /// Const values compile into referencing assemblies; rebuild those after changing these.
    /// </summary>
    public class InfoVersao
    {
        public const string VersaoAplicacao = "1.6.222";
        public const string VersaoAssembly = "1.6.222.2022";
        public const string VersaoData = "27/01/2022";
        public const string EstagioDesenvolvimento = "";
    }
}
