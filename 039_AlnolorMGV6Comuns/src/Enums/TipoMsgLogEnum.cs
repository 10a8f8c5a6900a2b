namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoMsgLogEnum
    {
        /// <summary>
        /// The values are explicit character-sized codes; changing them alters what is written and
        /// matched elsewhere.
        /// </summary>
        AutoManager = 0x4d,
        LogMGV6 = 0x4c,
    }
}
