/*
 * Report types. Values start at 1, and BalancasLoja at 3 closes the list.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoRelatorio
    {
        //Antes era "Aplicação"
        Balancas = 1,
        ItensDepartamento = 2,
        BalancasLoja=3,
    }
}
