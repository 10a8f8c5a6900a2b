using cloud.zalvivik.comuns.portable.Static;

namespace Controle.Controller
{
    internal static class Extensoes
    {
        /// <summary>
        /// Extension form of MetodosShared.CopiaPropriedades (same-named properties from origem to destino).
        /// </summary>
        public static bool CopiaPropriedades(this object origem, object destino)
        {
            return MetodosShared.CopiaPropriedades(origem, destino);
        }
    }
}
