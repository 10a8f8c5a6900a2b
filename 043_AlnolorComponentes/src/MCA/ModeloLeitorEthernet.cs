/*
 * Ethernet reader model; only Desligado is explicit, so the rest count from Tiris at 1 to
 * LeitorUHF03 at 12, and inserting a member shifts every later value.
 */
namespace Alnolor.Componentes.MCA
{
    public enum ModeloLeitorEthernet
    {
        Desligado = 0,
        Tiris,
        MicroReader,
        LCBLight,
        MarkTrace,
        CaixaColetoraDeTAG,
        MarkTraceV2,
        MarkTraceLight,
        AcuraPA,
        IntermecGEN2,
        ViaOnda01,
        PainelLCBLight02,        
        LeitorUHF03
    }
}
