/*
 * Kinds of request, numbered explicitly from 0 to 2.
 */
namespace TALNEVAN.MGV.Integracao.Arquivos.EntidadesImportacao
{
    public enum EnumTipoPedido
    {
        Descriptografia = 0,

        RestartCPService = 1,

        RestartLMPService = 2
    }
}
