/*
 * Output formats: XML is 0, JSON 1, the default for new entities.
 */
namespace ConfiguraService.Enums
{
    public enum EnumTipoGravacao
    {
        XML = 0,
        JSON = 1
    }
}
