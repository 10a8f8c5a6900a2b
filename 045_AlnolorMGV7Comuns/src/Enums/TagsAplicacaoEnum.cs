namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum TagsAplicacaoEnum
    {
        Comuns_Mensagem_Aviso_Habilitar_ECN,
        Comuns_FormatoXmlInvalido,
        Comuns_Excessao,
        Comuns_Mensagem_Desabilitar_ECN,
        Comuns_Mensagem_Desabilitar_ECN_Erro,
        Comuns_Mensagem_Reiniciar_Maquina,
        Comuns_ServicoOffline
    }
}
