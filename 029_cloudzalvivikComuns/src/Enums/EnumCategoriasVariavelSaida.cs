/*
 * Output variable categories numbered from 1 to 3, so the default value 0 matches no member.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumCategoriasVariavelSaida
    {
        ComandoDeDosagem = 1,
        ComandoDePesagem = 2,
        SlotDePesagem = 3,
    }
}
