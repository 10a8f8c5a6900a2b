/*
 * Accent-removal modes numbered 0 to 5, with semAcentos at 2 and Padrao_ASCII at 5.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoRemocaoAcentuacaoEnum
    {
        Completa = 0,
        Modo1 = 1,
        semAcentos,
        Acentuacao_Grafica,
        Todos,
        Padrao_ASCII,
    }
}
