/*
 * Outcome of an action, from Nenhuma (0) to ArquivoNaoEncontrado (3).
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoAcaoEfetuada
    {
        Nenhuma = 0,
        AtualizacaoBanco = 1,
        AtualizacaoFileSystem = 2,
        ArquivoNaoEncontrado = 3
    }
}
