namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EstadoItemBalancaEnum
    {
        Preparado,
        AlteradoReferenciaBase,
        Atualizado,
        Alterado,
        AlteradoPreco,
        Indefinido,
        AssociarParaAtualizar,
        Salvar,
        Associado,
        DadosAlterados
    }
}
