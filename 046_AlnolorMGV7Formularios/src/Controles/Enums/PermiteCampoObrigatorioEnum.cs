/*
 * Yes/no flag, with yes as zero, for allowing required fields.
 */
namespace Alnolor.MGV7.Formularios.Controles.Enums
{
    public enum PermiteCampoObrigatorioEnum
    {
        Sim = 0,
        Nao = 1,
    }
}
