/*
 * Schedule kind: ApenasData is 0, the default, and DataHora is 1.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumTipoAgendamento
    {
        ApenasData,
        DataHora
    }
}
