/*
 * Six operator management levels with explicit values 0 to 5; Desligado is 0 and so also
 * default(T).
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumNivelGerencOperadores
    {
        Desligado = 0,
        ModoAuditoria = 1,
        GerenciamentoOperadores = 2,
        ModoAuditoriaComSenha = 3,
        ModoAuditoriaBalancaOffLine = 4,
        GerenciamentoOperadoresOffLine = 5
    }
}
