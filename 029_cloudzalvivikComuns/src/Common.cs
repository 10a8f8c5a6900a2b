// Stand-in for the missing hidden-string table `Common.tc(int)`: it returns no hidden text.
namespace cloud.zalvivik.comuns
{
    public static class Common
    {
        public static string tc(int codigo)
        {
            return string.Empty;
        }
    }
}
