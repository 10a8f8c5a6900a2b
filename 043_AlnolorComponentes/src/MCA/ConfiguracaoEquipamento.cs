/*
 * On/off setting for a piece of equipment: Desligado 0, Ligado 1.
 */
namespace Alnolor.Componentes.MCA
{
    public enum ConfiguracaoEquipamento
    {
        Desligado = 0,
        Ligado = 1
    }
}
