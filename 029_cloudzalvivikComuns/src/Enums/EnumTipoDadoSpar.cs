/*
 * Spar data message kinds with explicit values 1 to 10. The first three match EnumTipoPesagemSpar
 * in both name and value.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoDadoSpar
    {
        Punitiva = 1,

        Seletiva = 2,

        Fuga = 3,
        
        PreSelecao = 4,

        KeepAlive = 5,

        ArquivoScanner = 6,

        StatusPosto = 7,

        AutuarViaCloud = 8,

        PingCloud = 9,

        ControlePosto = 10
    }
}
