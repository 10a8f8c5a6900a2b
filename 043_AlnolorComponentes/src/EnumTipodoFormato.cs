/*
 * Seven format options numbered 0 to 6; tfcNenhum is the default.
 */
namespace Alnolor.Componentes;

public enum EnumTipodoFormato
{
    tfcNenhum,
    tfcCentralizado,
    tfcDireita,
    tfcQuebraLinha,
    tfcQuebraLinhaEsquerda,
    tfcQuebraLinhaCentraliza,
    tfcQuebraLinhaDireita
}
