/*
 * Implicit values 0 to 2, so PlacaVelha, not Indefinida, is the default.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoBalancaZalvivik6
    {
        PlacaVelha,
        PlacaNova,
        Indefinida
    }
}
