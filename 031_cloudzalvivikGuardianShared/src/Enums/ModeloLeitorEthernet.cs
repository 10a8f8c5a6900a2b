/*
 * Ethernet reader models 0 to 9; Desligado = 0 and LCBLight = 3 share values with
 * EnumModeloLeitor.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum ModeloLeitorEthernet
    {
        Desligado = 0,
        Tiris = 1,
        MicroReader = 2,
        LCBLight = 3,
        MarkTrace = 4,
        CaixaColetoraDeTAG = 5,
        MarkTraceV2 = 6,
        MarkTraceLight = 7,
        AcuraPA = 8,
        IntermecGEN2 = 9
    }
}
