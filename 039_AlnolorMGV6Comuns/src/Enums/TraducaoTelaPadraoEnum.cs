namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// Translation tags of the standard screens, as TipoPosicaLinhaCampoEtiqEnum reads them (same numbers as its MGV7 twin).
    /// </summary>
    public enum TraducaoTelaPadraoEnum : uint
    {
        TipoPosicaLinhaCampoEtiqEnum_Horizontal = 115145,
        TipoPosicaLinhaCampoEtiqEnum_Vertical = 115146,
    }
}
