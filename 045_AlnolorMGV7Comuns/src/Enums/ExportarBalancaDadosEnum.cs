namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum ExportarBalancaDadosEnum
    {
        TodaBalancaComAcumulados,
        PrixIV,
        Prix,
        BalancaPrixIIPrixIII,
        Balanca209021242180,
        Balanca,
        PrixIIIPrixII,
        Layout209021242180,
        DadosBalancaENaoEnviados,
        PrixII_III,
        Lmg,
        DadosZerados,
        EnviarServicoVirtual,
        BalancasPrix4Prix5,
        BalancasPrix2Prix3,
        Balancas2090
    }
}
