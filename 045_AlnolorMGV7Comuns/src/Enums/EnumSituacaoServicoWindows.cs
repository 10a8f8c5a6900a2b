namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EnumSituacaoServicoWindows
    {
        Desconhecida,
        ServicoNaoInstalado,
        EmExecucao,
        Parado,
        Instalado,
        Rodando,
        Desconhecido,
        Inativo,
        Ativo,
        NaoPossuiControle
    }
}
