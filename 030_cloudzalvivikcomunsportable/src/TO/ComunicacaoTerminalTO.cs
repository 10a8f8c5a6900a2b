namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Terminal que solicitou a comunicação com a indústria (CfgComunicacaoIndustriaTO.DispositivosSolicitantes).
    /// </summary>
    public class ComunicacaoTerminalTO
    {
    }
}
