/*
 * Off-or-on switch; zero is Desativado, so a default value is off.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumModoAtuacaoCPService
    {
        Desativado = 0,
        Ativado = 1,
    }
}
