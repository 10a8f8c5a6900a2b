/*
 * Maps each video type to its extension through MitVideoNomeExtensao. MitPlayerVideo marks AVI
 * through WMV, while MP4 alone carries MitLightVideo.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoExtensaoVideoEnum
    {
        [MitPlayerVideo, MitVideoNomeExtensao(".AVI")]
        AVI = 0,
        [MitPlayerVideo, MitVideoNomeExtensao(".DIVX")]
        DIVX = 1,
        [MitPlayerVideo, MitVideoNomeExtensao(".MPEG")]
        MPEG = 2,
        [MitPlayerVideo, MitVideoNomeExtensao(".MPG")]
        MPG = 3,
        [MitPlayerVideo, MitVideoNomeExtensao(".WMV")]
        WMV = 4,
        [MitLightVideo, MitVideoNomeExtensao(".MP4")]
        MP4 = 5
    }
}
