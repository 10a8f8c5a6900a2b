/*
 * Inspection states numbered 0 to 4 with no attributes. Zero is Nenhum, so a default value reads
 * as Nenhum.
 */
namespace cloud.zalvivik.comuns.Enums
{
    using portable.Traducao;
    using cloud.zalvivik.comuns.Attributes;

    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumInspecaoStatus
    {
        Nenhum = 0,
        Agendada = 1,
        Realizada = 2,
        Esquecida = 3,
        Justificada = 4
    }
}
