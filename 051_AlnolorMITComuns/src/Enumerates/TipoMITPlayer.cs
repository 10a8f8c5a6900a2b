/*
 * Player kind, with MitPlayer_TabelaDigital as the default zero value.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoMITPlayer
    {
        MitPlayer_TabelaDigital = 0,
        MitPlayerLight = 1,
        MitCastPro = 2
    }
}
