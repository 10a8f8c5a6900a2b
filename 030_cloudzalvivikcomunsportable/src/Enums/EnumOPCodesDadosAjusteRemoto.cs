/*
 * Remote-adjustment opcodes with fixed consecutive hex values 0x41 to 0x47. A received byte is
 * compared against these values, so they must not be renumbered.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumOPCodesDadosAjusteRemoto
    {
        DadoRecebidoAppAR = 0x41,
        AutorizaInicioAR = 0x42,
        DesativaSalvandoAjusteRemoto = 0x43,
        EnviaTeclaAR = 0x44,
        SolicitaRefreshTela = 0x45,
        RespostaFatores = 0x46,
        DesativaSemSalvarAjusteRemoto = 0x47
    }
}
