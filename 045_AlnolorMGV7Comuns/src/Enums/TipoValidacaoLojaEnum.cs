/*
 * Store-validation scopes numbered 0 to 4, with LojaUsuarioLogado at 3 and
 * LojaDiferenteUsuarioLogado at 4.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoValidacaoLojaEnum
    {
        Nenhuma = 0,
        LojaAtual = 1,
        TodasLojas = 2,
        LojaUsuarioLogado,
        LojaDiferenteUsuarioLogado,
    }
}
