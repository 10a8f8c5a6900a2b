namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum LogAlnolorMessageSituacaoEnum
    {
        OperacaoEfetuadaComSucesso,
        SucessoAoEnviar,
        RecebeBalanca,
        Sucesso,
        Aguardando,
        EnviaBalancaSemComunicacao,
        Usuario,
        ProcessadoCentral,
        SucessoAoAlterar_IPBalanca,
        FalhaAoAlterar_IPBalanca,
        ItemExcluido,
        ItemNaoEncontrado,
        sucesso,
        falha,
        ALTERADA,
        CLASSIFICACAO_MARCA,
        CadastroDeCampoExtraAlterado,
        Excluir,
        FinalizadaSucesso,
        LogMGVAlteracao,
        MsgEnviado,
        NaoProcessado,
        NaoSeAplica,
        Nenhum,
        PendenteEnvioPBM10,
        Pendenteenvioparabalana,
        Processado,
        S83_Sucesso,
        UltimoComando,
    }
}
