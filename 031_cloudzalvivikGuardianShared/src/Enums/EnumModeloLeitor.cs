/*
 * Reader model; only 0 and 3 are defined, and LCBLight shares 3 with
 * ModeloLeitorEthernet.LCBLight.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumModeloLeitor
    {
        Desligado = 0,

        LCBLight = 3
    }
}
