namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Opcode das mensagens do pipeline (RetornoPipeTO).
    /// </summary>
    public enum EnumOpcodePipeline
    {

    }
}
