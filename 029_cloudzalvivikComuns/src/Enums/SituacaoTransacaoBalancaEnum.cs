/*
 * Stores each state as a character code; Embalada, for example, has the value 69 ('E').
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum SituacaoTransacaoBalancaEnum
    {
        Embalada = 'E',
        Comercializada = 'B',
        Vencida = 'V',
        DescarteGenerico = 'G',
        DescarteVencido = 'D',
    }
}
