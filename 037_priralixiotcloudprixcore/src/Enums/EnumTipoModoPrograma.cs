/*
 * Program mode kinds numbered 1 to 3; the default 0 matches none.
 */
namespace priralix.iot.cloud.prix.core.Enums
{
    public enum EnumTipoModoPrograma
    {
        Usuario = 1,
        Tecnico,
        Jumper
    }
}
