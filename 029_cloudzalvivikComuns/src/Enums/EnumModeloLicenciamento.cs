/*
 * Odd values are the Recorrente models and even values the Perpetua models; 1 and 2 carry 2017 in
 * their names, 3 and 4 carry 2018.
 */
namespace cloud.zalvivik.comuns.Enums
{
    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumModeloLicenciamento
    {
        RecorrenteModelo2017 = 1,

        PerpetuaModelo2017 = 2,

        RecorrenteModelo2018 = 3,

        PerpetuaModelo2018 = 4
    }
}
