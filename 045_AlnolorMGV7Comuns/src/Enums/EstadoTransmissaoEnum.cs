namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Estado de uma solicitação no histórico de transmissão. O histórico guarda o estado da fila de
    /// comunicação (EstadoComunicacaoEnum), então os códigos são os dela.
    /// </summary>
    public enum EstadoTransmissaoEnum
    {
        EsperandoAbrirPacote = EstadoComunicacaoEnum.EmEspera,
        Executando = EstadoComunicacaoEnum.Executando
    }
}
