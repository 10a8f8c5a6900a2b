/*
 * Service communication directions: send is 0, receive is 1 and pending is 2.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoComunicacaoServicos
    {
        Envio = 0,
        Recebimento = 1,
        Pendente = 2
    }
}
