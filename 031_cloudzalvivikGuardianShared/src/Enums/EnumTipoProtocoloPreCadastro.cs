/*
 * Pre-registration protocol type: Offline is 0, the default, and Online is 1.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumTipoProtocoloPreCadastro
    {
        Offline,

        Online
    }
}
