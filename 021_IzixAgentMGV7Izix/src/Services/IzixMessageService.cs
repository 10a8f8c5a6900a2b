namespace IzixAgentMGV7.Services
{
    /// <summary>
    /// Imported (using static) by the main window; none of its members is called in the tree, so it holds none.
    /// </summary>
    public static class IzixMessageService
    {
    }
}
