/*
 * Two authentication kinds valued 1 and 2, so no member is zero.
 */
namespace Alnolor.Componentes.Enum;

public enum EnumTipoAutenticacao
{
    SemCredenciais = 1,
    ComCredenciais = 2
}
