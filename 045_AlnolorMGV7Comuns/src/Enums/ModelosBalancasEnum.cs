namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Scale codes that stand for a whole group of models in the scale lists (the same codes the
    /// accumulated-sales query takes for these groups).
    /// </summary>
    public enum ModelosBalancasEnum
    {
        TodosModelosPrixVarejo = -2,
        PrixII_III = -1
    }
}
