/*
 * Displayed plate kinds. Their explicit values, 1392 and 1393, are fixed and must not be
 * renumbered.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumTipoPlacaExibida
    {
        Veiculo = 1392,
        CarretaOuVagao = 1393
    }
}
