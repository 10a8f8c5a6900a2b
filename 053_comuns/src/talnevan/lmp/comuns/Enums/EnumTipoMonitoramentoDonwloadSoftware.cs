/*
 * Chooses whether monitoring follows the latest version or one specific version.
 */
namespace talnevan.lmp.comuns.Enums
{
    public enum EnumTipoMonitoramentoDonwloadSoftware
    {
        UltimaVersao = 1,
        VersaoEspecifica = 2
    }
}
