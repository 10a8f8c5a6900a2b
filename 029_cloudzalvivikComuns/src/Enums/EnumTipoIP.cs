/*
 * IP address kind: public is 0 and private is 1.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoIP
    {
        PUBLICO = 0,
        PRIVADO = 1
    }

}
