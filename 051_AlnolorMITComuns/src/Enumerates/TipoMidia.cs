/*
 * Media kinds; the URL variants 4 and 5 follow the four local kinds.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoMidia
    {
        Imagem = 0,
        Video = 1,
        Musica = 2,
        ListaDeMusica = 3,
        ImagemURL = 4,
        VideoURL = 5
    }
}
