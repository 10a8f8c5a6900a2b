/*
 * Alert type values: Falha 1, Sucesso 2 and Todas 3.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum TipoDoAlertaEnum
    {
        Falha = 1,
        Sucesso = 2,
        Todas = 3,
    }
}
