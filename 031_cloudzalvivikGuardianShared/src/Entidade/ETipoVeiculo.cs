
/*
 * Declares an EBase subclass with no members beyond a public parameterless constructor.
 */
namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class ETipoVeiculo : EBase
    {
        public ETipoVeiculo() { }
    }
}
