/*
 * Collector box setting: off (0), CaixaColetoraTagG7 (1) or LeitorUHF02Light (2).
 */
namespace Alnolor.Componentes.MCA.Enums
{
    public enum ConfiguracaoCaixaColetora
    {
        Desligado = 0,
        CaixaColetoraTagG7 = 1,
        LeitorUHF02Light = 2
    }
}
