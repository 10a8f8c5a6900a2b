/*
 * Senha settings apply per department (0, the default) or PorMit.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoConfiguracaoSenhaEnum
    {
        Departamento = 0,
        PorMit = 1
    }
}
