namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// First and last of the media codes kept when the media table is cleaned (BD_SQL.SqlLimpaMidias).
    /// </summary>
    public enum MsgObrigatoriaEnum
    {
        Propaganda,
        Mensagem10
    }
}
