namespace cloud.zalvivik.comuns.Basis.Grid
{
    /// <summary>
    /// Lista paginada de uma grade (ListaPaginada).
    /// </summary>
    public interface IListaPaginada
    {

    }
}
