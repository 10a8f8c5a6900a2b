/*
 * Power supply states numbered explicitly 1 to 6, so zero is not a named member.
 */
namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000EstadoFornecimentoEnergia
    {
        ExcitacaoAlimentacaoTransdutor1 = 1,
        ExcitacaoAlimentacaoTransdutor2 = 2,
        FornecimentoSinalAnalogico1 = 3,
        FornecimentoSinalAnalogico2 = 4,
        FonecimentoReferencial1 = 5,
        FonecimentoReferencial2 = 6,
    }
}
