/*
 * Yes/no flag, with yes as zero, for allowing shortcut keys.
 */
namespace Alnolor.MGV7.Formularios.Controles.Enums
{
    public enum PermiteTeclasAtalhoEnum
    {
        Sim = 0,
        Nao = 1,
    }
}
