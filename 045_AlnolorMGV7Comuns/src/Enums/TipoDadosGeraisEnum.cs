/*
 * Lists general data categories, with 0 to 7 set explicitly; the last three members continue as 8,
 * 9 and 10.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoDadosGeraisEnum
    {
        PerformanceVendas = 0,
        Transacoes = 1,
        EtiquetasImpressas = 2,
        ControleSobrecarga = 3,
        CaputraZeroInicial = 4,
        TransacoesPorOperador = 5,
        ModoQuebra = 6,
        TransacoesCanceladas = 7,
        PerformanceDeVendas,
        Transacao,
        CapturaZeroInicial,
    }
}
