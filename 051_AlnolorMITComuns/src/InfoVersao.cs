/*
 * Holds compile-time constants for the application version, the compatible versions of related
 * components, a version date, and product and log names.
 */
namespace Alnolor.MIT.Comuns
{
    public class InfoVersao
    {
        #region Atributos

        public const string VersaoAplicacao = "7.0.97";

        /// <summary>
        /// Being const, each of these values is compiled into every assembly that references it.
        /// </summary>
        public const string VersaoCompatibilidadePlayer = "1.3.21";

        public const string VersaoCompatibilidadePlayerW = "1.0.62";

        public const string VersaoCompatibilidadeCastEasy = "1.1.5";

        public const string VersaoCompatibilidadeCastPro = "1.0.3";

        public const string VersaoCompatibilidadeImportacaoGrade = "1.4.33";

        public const string VersaoData = "09/05/2025";

        public const string Nome = "MIT - Manager";

        public const string NomeProduto_EXP = "mit Manager";

        public const string NomeProduto = "MIT Manager";

        public const string NomeAppLog = "MITManager";

        #endregion Atributos
    }
}
