/*
 * Nests one compile-time integer constant inside the form class.
 */
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadConfParametroBalanca : Base.frManutencao
    {
        public struct CONSTANTES
        {
            /// <summary>
            /// As a const, callers in other assemblies copy this value at compile time.
            /// </summary>
            public const int TAG_SENHA_TAMANHO_MIN = 3080;
        }
    }
}
