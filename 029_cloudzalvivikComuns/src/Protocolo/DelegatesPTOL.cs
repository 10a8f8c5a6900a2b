namespace cloud.zalvivik.comuns.Protocolo
{
    /// <summary>
    /// Estado da máquina de recepção PTOL: trata um byte por vez.
    /// </summary>
    public delegate void FuncaoMaquinaEstado(byte valByte);

    /// <summary>
    /// Mensagem PTOL recebida com checksum válido.
    /// </summary>
    public delegate void DadosProntosPTOLEventHandler(object sender, DadosProntosEventArgs e);

    /// <summary>
    /// Mensagem PTOL recusada (checksum ou tamanho).
    /// </summary>
    public delegate void ErroCheckSumEventHandler(object sender, ErroCheckSumEventArgs e);
}
