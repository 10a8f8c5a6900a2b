/*
 * Six TCP log direction labels, numbered 0 to 5 by declaration order.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoLogTCPEnum
    {
        TX,
        RX,
        Recebido,
        Enviado,
        Entrada,
        Saida,
    }
}
