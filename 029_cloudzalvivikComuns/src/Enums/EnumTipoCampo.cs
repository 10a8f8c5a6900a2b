/*
 * Texto to Anexo get implicit values 0 to 6, while CampoVazio sits apart at -1.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoCampo
    {
        [TraducaoTag(8038)]Texto,
        [TraducaoTag(8039)]Inteiro,
        [TraducaoTag(8040)]Data,
        [TraducaoTag(8041)]PontoFlutuante,
        [TraducaoTag(8042)] Booleano,
        [TraducaoTag(8796)] TipoOpções,
        [TraducaoTag(8797)] Anexo,

        CampoVazio = -1
    }

    /// <summary>
    /// Matches the first five EnumTipoCampo names, values 0 to 4 and tags, so casts between the two
    /// enums keep those names.
    /// </summary>
    public enum EnumTipoCampoOpcao
    {
        [TraducaoTag(8038)]Texto,
        [TraducaoTag(8039)]Inteiro,
        [TraducaoTag(8040)]Data,
        [TraducaoTag(8041)]PontoFlutuante,
        [TraducaoTag(8042)] Booleano,
    }
}
