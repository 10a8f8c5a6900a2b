/*
 * Two roles: cliente is 0 and so the default, and servidor is 1.
 */
namespace Alnolor.Componentes.Comunicacao;

public enum EnumAtuacaoMTA
{
    cliente,
    servidor
}
