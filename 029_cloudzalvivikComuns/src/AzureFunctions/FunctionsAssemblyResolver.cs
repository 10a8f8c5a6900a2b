/*
 * Holds an empty constructor and an empty static RedirectAssembly method.
 */
namespace cloud.zalvivik.comuns.AzureFunctions
{
    public class FunctionsAssemblyResolver
    {
        public FunctionsAssemblyResolver()
        {
        }

        public static void RedirectAssembly()
        {
        }
    }
}
