/*
 * Status codes for a Scan and Go help request query, fixed at 0 through 3.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumConsultaSolicitacaoAjudaScanAndGo
    {
        Pendente = 0,
        Aprovado = 1,
        Rejeitado = 2,
        CompraCancelada = 3
    }
}
