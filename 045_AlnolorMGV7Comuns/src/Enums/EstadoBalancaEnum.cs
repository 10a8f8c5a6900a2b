namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EstadoBalancaEnum
    {
        Inativo,
        INCOMPLETA,
        NaoAssociada,
        CampoExtra2Inclusao,
        Desassociado,
        Enviar,
        Pendente,
        Alterado,
        ALTERADO,
        PEND,
        DESABILITADO,
        NADA,
        StandBy,
        Online,
        DESASSOCIADO,
        Incluido,
        Atualizar,
        NaoAtualizado,
        Associada,
        ATUALIZADO,
        Cheia,
        Associacao,
        PreparandoRemocao,
        AlteradoServidor,
        ADICIONADO,
        NovoConfig,
        Pronta,
        Desatualizada,
        AGUARDANDO_INTEGRACAO,
        AguardandoRecepcaoDados,
        Cadastrada,
        AtualizarQuerry,
        Preparada,
        AlteraNaBalanca,
        PENDENTE,
        Alterar,
        ATUALIZAR,
        SalvoComAlteracao,
        ENVIAR,
        ADICIONADA,
        DadosNaoAtualizados,
        AguardandoRecebimento,
        Atualizado,
        ASSOCIADO,
        AguardandoAtualizacao
    }
}
