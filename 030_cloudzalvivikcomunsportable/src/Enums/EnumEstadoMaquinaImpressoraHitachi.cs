/*
 * Ordered states of a Hitachi printer exchange, from opening communication to closing it.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumEstadoMaquinaImpressoraHitachi
    {
        AbreComunicacaoImpressora,
        EnviaMensagemSelecaoPrograma,
        EnviaMensagemTexto,
        FechaComunicacaoImpressora
    }
}
