/*
 * Lists the nationalities NacionalidadeInformacaoNutricionalAttribute can tag; Brasileiro, value
 * 0, is its fallback.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumNacionalidadeInformacaoNutricional
    {
        Brasileiro,
        Colombiano,
        Uruguaio,
    }
}
