/*
 * Lists query kinds. Each value is set explicitly, and the values are not contiguous.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{       
    public enum EnumTipoConsulta
    {
        PerformanceVendas = 8333,
        Operadores = 8334,
        ModoQuebra = 8335,
        Validade = 8336,
        Todas = 84205,
        ModulosPesagem = 84496,
    }
}
