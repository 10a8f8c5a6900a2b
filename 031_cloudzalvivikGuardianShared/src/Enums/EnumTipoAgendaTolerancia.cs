/*
 * Kind of schedule tolerance; Indefinido comes first, so the default value 0 is undefined.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumTipoAgendaTolerancia
    {
        Indefinido,

        PrevisaoChegada,

        SlotDataHora,

        ApenasData

    }
}
