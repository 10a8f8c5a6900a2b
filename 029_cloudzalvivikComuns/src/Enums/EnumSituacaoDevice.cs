namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Situação de um dispositivo na hierarquia (DadosHierarquicoTO).
    /// </summary>
    public enum EnumSituacaoDevice
    {
        Desconhecido = 0
    }
}
