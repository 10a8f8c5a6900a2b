/*
 * Mock data kinds: authentication is 0 and the contract list is 1.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoDadoMockSAP
    {
        Autenticacao=0,
        ListaContratos=1
    }
}
