namespace Alnolor.MGV7.Formularios.Izix
{
    /// <summary>
    /// Motivos possíveis para um dislike.
    /// </summary>
    public enum EnumMotivoDislike
    {
        /// <summary>
        /// Later members number on from 0 in order, so inserting one in the middle changes every
        /// value after it.
        /// </summary>
        RespostaNaoClara = 0,
        RespostaIncompleta,
        RespostaIrrelevanteParaPergunta,
        RespostaMuitoGenerica,
        RespostaComErrosFactuais,
        NaoRespondeuMinhaDuvida,
        OutroMotivo
    }
}
