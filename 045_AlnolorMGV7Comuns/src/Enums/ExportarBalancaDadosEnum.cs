namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum ExportarBalancaDadosEnum
    {
        TodaBalancaComAcumulados,
        PrixIV,
        BalancaPrixIIPrixIII,
        Balanca209021242180,
        Balanca,
        PrixIIIPrixII,
        Layout209021242180,
        DadosBalancaENaoEnviados,
        DadosZerados,
        EnviarServicoVirtual,
        BalancasPrix4Prix5,
        BalancasPrix2Prix3,
        Balancas2090
    }
}
