// Stand-in for the missing text table Dic of the MGV6 drivers: returns the key itself as the text.
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    internal static class Dic
    {
        public static string Get(string chave)
        {
            return chave;
        }
    }
}
