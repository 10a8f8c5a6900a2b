/*
 * Categories of diagnostics. The values 1, 2 and 4 are distinct single bits, though the type
 * carries no Flags attribute.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoDiagnostico
    {
        Comunicacao = 1,
        Sistema = 2,
        Integracao = 4
    }
}
