/*
 * Web content source: Local (0, the default) or Link (1).
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoConteudoWebEnum
    {
        Local = 0,
        Link = 1
    }
}
