/*
 * Extra installs: SqlServer is 0 and the default.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum EnumTipoInstalacaoAdicional
    {
        SqlServer,
        DotNetFrameWork
    }
   
}
