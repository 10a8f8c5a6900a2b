namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// Media formats the scales show (BD_SQL lists them); members are those the callers name, in their order.
    /// </summary>
    public enum FormatoMidiaEnum
    {
        Video,
        Figura,
        Layer,
        Marquee,
        SpotImage,
        Animacao,
        CorBackground
    }
}
