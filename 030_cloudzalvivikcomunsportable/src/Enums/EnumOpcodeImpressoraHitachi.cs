/*
 * Hitachi printer opcodes; the explicit hex values are the codes that are compared or sent.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumOpcodeImpressoraHitachi
    {
        ABRIR_COMUNICACAO = 0x79,
        FRECHAR_COMUNICACAO = 0x7a,
        SELECIONAR_PROGRAMA = 0x56
    }
}
