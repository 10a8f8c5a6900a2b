/*
 * Four sort orders with explicit values 0 to 3 and no metadata.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumOrdenacaoMIT
    {
        Codigo = 0,
        Descricao = 1,
        Preco = 2,
        Livre = 3
    }
}
