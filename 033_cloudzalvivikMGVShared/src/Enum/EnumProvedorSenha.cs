/*
 * Two providers, MIT (0) and SEAT (1); MIT is default(T).
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumProvedorSenha
    {
        MIT = 0,
        SEAT = 1
    }
}
