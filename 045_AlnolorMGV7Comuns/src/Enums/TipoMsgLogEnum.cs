/*
 * Log message kinds starting at 76, so AutoManager is 77 and PrecoVenda is 82.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoMsgLogEnum
    {
        LogMGV7 = 76,
        AutoManager = 77,
        ASCII,
        LogAlnolor,
        ImagemBalanca,
        Mensagem,
        PrecoVenda,
    }
}
