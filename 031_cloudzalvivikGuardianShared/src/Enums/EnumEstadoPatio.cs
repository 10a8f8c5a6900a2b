/*
 * Yard switch; Desativado is 0 and so the default, though declared second.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumEstadoPatio
    {
        Ativado = 1,
        Desativado = 0
    }
}
