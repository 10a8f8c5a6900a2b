/*
 * Names two actions, add and remove; zero, the default value, matches neither.
 */
namespace talnevan.lmp.comuns.Enums
{
    public enum EnumAcao
    {
        Adicionar = 1,
        Remover = 2
    }
}
