/*
 * Integration kind; SemIntegracao (0) is the default, then MGV5, MGV5GLOBAL, SMART.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoIntegracao
    {
        SemIntegracao = 0,
        MGV5 = 1,
        MGV5GLOBAL = 2,
        SMART = 3
    }
}
