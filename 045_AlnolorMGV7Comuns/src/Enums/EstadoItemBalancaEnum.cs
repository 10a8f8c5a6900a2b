namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use. A scale's item link (ITB_ESTADO) is 1 once sent, as the
    /// after-send step of a load marks it; 2 when the item is to be sent; 3 when only its price is,
    /// the numbers the store's controller counts for a load of changes.
    /// </summary>
    public enum EstadoItemBalancaEnum
    {
        Preparado,
        AlteradoReferenciaBase = 2,
        Atualizado = 1,
        Alterado = 2,
        AlteradoPreco = 3,
        Indefinido,
        AssociarParaAtualizar,
        Salvar,
        Associado,
        DadosAlterados
    }
}
