/*
 * Five identification types, with Nenhuma (0) as default(T).
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoTipoIdentificacao
    {
        Nenhuma = 0,
        Email = 1,
        Cpf = 2,
        Telefone = 3,
        Matricula = 4
    }
}
