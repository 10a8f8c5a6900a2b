/*
 * Three export modes for a scale, with fixed numbers 0 to 2.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumModoExportacaoBalanca
    {
        NaoExporta = 0,
        Exportacao = 1,
        ModoUruguai = 2
    }
}
