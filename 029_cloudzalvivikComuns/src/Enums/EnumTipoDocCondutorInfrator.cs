/*
 * Driver document kinds valued 1 to 7, followed by Outro at 9; no member has the value 8.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoDocCondutorInfrator
    {
        CNHComFoto = 1,

        CNHSemFoto = 2,

        CPF = 3,

        RG = 4,

        CNPJ = 5,

        HabEstrangeira = 6,

        SemDocumento = 7,

        Outro = 9,
    }
}
