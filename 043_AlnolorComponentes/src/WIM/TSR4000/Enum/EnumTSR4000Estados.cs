/*
 * Scale workflow states. Value 1 is skipped, so EntrarModoPesagem is 2 and the later states run up
 * to AguardandoAbortar at 12.
 */
namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000Estados
    {
        Repouso,
        EntrarModoPesagem=2,
        Pesagem,
        SairModoPesagem,
        Abortar,
        SolicitandoRelatorio,
        ImprimindoRelatorio,
        AguardandoEntrarModoPesagem,
        ProntoPesagem,
        SolicitandoAjusteData,
        AguardandoSairModoPesagem,
        AguardandoAbortar

    }
}
