namespace Alnolor.MGV7.Negocio.GerenciadorWeb
{
    /// <summary>
    /// Opcodes of the replies the web manager sends to the scales (two ASCII digits); members as
    /// 019's LojaController names them, numbered after OpcodeGerenciadorWebEnum (wire values unknown).
    /// </summary>
    public enum OpcodeRespostaGerenciadorWebEnum
    {
        NumeroDeCarga = 51,
        RetornoTransacao,
        RespostaLogin,
        RespostaLogoff,
        TestaConexaoResposta,
        RespostaSolicitaComanda,
        RespostaFechaComanda,
        RespostaCancelaComanda,
        RequisitaAtualizacaoDataHramaquinaVendaResposta,
        MensagemIoTResposta,
        MensagemIoTBalancaNaoPertenceALoja,
        EnviaArquivo
    }
}
