namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Cor associada a um estado na análise do Guardian (ItemMonitoramentoRetornoAnaliseGuardianTO.CoresEstados).
    /// </summary>
    public class CorEstadoTO
    {
    }
}
