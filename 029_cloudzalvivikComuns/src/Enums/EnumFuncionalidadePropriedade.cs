namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Propriedades de tela liberadas por uma funcionalidade (FuncionalidadesParaPermissao).
    /// </summary>
    public enum EnumFuncionalidadePropriedade
    {
        AcionarAT_SolicitarNomeCliente = 1,
        MeuManage_Ativo = 2,
        MeuManage_Chave_Licenca = 3,
        MeuManage_Criado_Em = 4,
        MeuManage_Descricao_RecursosAcesso = 5,
        MeuManage_Expira_Em = 6,
        MeuManage_Status_Licenca = 7,
        MeuManage_Usuario = 8,
        MinhaAssinaturaTela_ConcederDataParaAssinaturaCedida = 9,
        MinhaAssinaturaTela_EstenderDataParaAssinaturaCedida = 10,
        MinhaAssinaturaTela_RevogarAssinaturaCedida = 11,
        MinhaAssinaturaTela_VisualizarAssinatura = 12,
        MinhaAssinaturaTela_VisualizarAssinaturaCedida = 13,
        MinhaAssinatura_Ativo_Detalhe = 14,
        MinhaAssinatura_Bloqueado_Detalhe = 15,
        MinhaAssinatura_SerialNumber_Detalhe = 16,
        MinhaAssinatura_Status_Detalhe = 17,
        MinhaAssinatura_Tipo_Detalhe = 18,
        MinhaAssinatura_UltimaAtividade_Detalhe = 19,
        MinhaAssinatura_Versao_Detalhe = 20,
    }
}
