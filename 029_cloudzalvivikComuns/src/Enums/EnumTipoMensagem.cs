/*
 * Result message kinds valued 1 to 8, covering success, error and no-action outcomes.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoMensagem
    {
        Sucesso = 1,
        SucessoExclusao = 2,
        Erros = 3, 
        SemAcao = 4,
        ErroValidacao = 5,
        ErroConstraint = 6,
        SucessoEditar = 7,
        SucessoSemEmail = 8
    }
}
