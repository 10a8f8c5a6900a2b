/*
 * Input variable categories numbered from 1 to 6, so the default value 0 matches no member.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumCategoriasVariavelEntrada
    {
        Dosagem = 1,
        Peso = 2,
        SlotDePesagem = 3,
        Status = 4,
        StatusDaBalança = 5,
        StatusDoComando = 6,
    }
}
