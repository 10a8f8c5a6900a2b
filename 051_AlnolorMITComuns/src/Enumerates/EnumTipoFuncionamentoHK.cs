/*
 * Hardkey modes: Nenhum is 0 and the default.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum EnumTipoFuncionamentoHK
    {
        Nenhum,
        Fisica,
        LMP,
        ComputadorResponsavel
    }

}
