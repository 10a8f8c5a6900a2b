/// <summary>
/// Classe que gerencia as configurações de agrupamento das msgs IoT
/// </summary>
internal sealed class IoTMessageSettings
{
    #region bool

    /// <summary>
    /// Flag que indica se deve filtrar as msgs IoT
    /// </summary>
    public bool FiltraMsgsIot { get; set; } = false;

    #endregion

    #region int

    /// <summary>
    /// max em MB para agrupar msgs IoT em agrupador
    /// </summary>
    public int MaxEmMbParaAgruparMsgsIoT { get; set; } = 10;
    /// <summary>
    /// tempo max em MS para agurdar o agrupamento das msgs IoT
    /// </summary>
    public int TempoEmMsParaAguardarAgrupamentoMsgIoT { get; set; } = 5000;
    #endregion
}
