namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EstadoMp3Player
    {
        Pausado,
        PLAYING,
        Inicializado,
        Tocando,
        EmPausa,
        Parado
    }
}
