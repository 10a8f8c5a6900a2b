using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Short names of the log categories the Controle service writes with.
    /// </summary>
    public static class LogCategories
    {
        public const CategoriaLogAplicacao ERROR = CategoriaLogAplicacao.ERRO;
        public const CategoriaLogAplicacao INFORMATION = CategoriaLogAplicacao.INFO;
        public const CategoriaLogAplicacao WARNING = CategoriaLogAplicacao.ALERTA;
    }
}
