/*
 * Six presentation models numbered 1 to 6 with no attributes. Zero names no member, so a default
 * value matches none.
 */
namespace cloud.zalvivik.comuns.Enums
{
    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumModeloApresentacao
    {
        Datas = 1,

        HojeComSemanaPassada = 2,

        FinaldeSemanaComMeses = 3,

        MediaMesComData = 4,

        MediaUltimaSemanaComData = 5,

        HojeComData = 6,
    }
}
