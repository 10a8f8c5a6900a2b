/*
 * Four authentication outcomes numbered 0 to 3; Ok is 0, the default.
 */
namespace Alnolor.Componentes.Enum;

public enum EnumRetornoAutenticacaoLDAP
{
    Ok,
    UsuarioBloqueado,
    SenhaExpirada,
    FalhaNaAutenticacao
}
