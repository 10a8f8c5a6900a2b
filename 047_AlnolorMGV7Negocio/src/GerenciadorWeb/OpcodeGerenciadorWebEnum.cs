namespace Alnolor.MGV7.Negocio.GerenciadorWeb
{
    /// <summary>
    /// Opcodes of the scale web-manager frames (two ASCII digits); members as the callers name them.
    /// </summary>
    public enum OpcodeGerenciadorWebEnum
    {
        NumeroDeCarga = 1,
        RequisitaTransacao,
        RequisitaTransacaoAuditoria,
        RequisitaTransacaoPesagem,
        RequisitaTransacaoSequencialAlpha,
        OperadorLogin,
        OperadorLogoff,
        EstadoBal,
        TestaConexao,
        SolicitaComanda,
        FechaComanda,
        CancelaComanda,
        RequisitaAtualizacaoDataHramaquinaVenda,
        MensagemIoT,
        MensagemIoTArquivo,
        BALANCA_TRANSACAO,
        BALANCA_TRANSACAO_CRIPTOGRAFADA,
        TRANSACOES_EM_LOTE_VERSAO_201510,
        SVEGW_Transacao,
        GW_Transacao_FLAG_AUDITORIA,
        GW_Transacao_FLAG_AUDITORIA_Prix3Fit,
        msgTransacaoRAWBallisto_BaseOficial,
        OpcodeTransacioRawCallisto,
        msgPesagemRealizadaBallistoRaw
    }
}
