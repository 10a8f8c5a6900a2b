/*
 * Plugin file types 1 and 2; no member is 0.
 */
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoArquivoPlugin
    {
        [TraducaoTituloTag(5909)]
        JavaScript = 1,
        [TraducaoTituloTag(5910)]
        TypeScript = 2
    }
}
