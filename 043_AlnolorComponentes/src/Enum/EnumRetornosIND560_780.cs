/*
 * Reply codes with explicit values; Desconhecido is -1, not the zero default.
 */
namespace Alnolor.Componentes.Enum;

public enum EnumRetornosIND560_780
{
    Desconhecido = -1,
    ConteudoRecebido = 0,
    AcessoLiberado = 12,
    ProntoParaUso = 53,
    ComandoDesconhecido = 83
}
