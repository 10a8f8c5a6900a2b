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
        // the names 040's message classes use (AutoManagerMessageNegocio, LogAlnolorMessageNegocio); Todos: only a default no caller leaves, value unknown
        AUTOMANAGER = AutoManager,
        Msg_Log_Alnolor_Message = LogMGV6,
        Msg_Exportacao_Todos = 0,
    }
}
