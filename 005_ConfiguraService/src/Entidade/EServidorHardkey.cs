/*
 * Holds the IP and port that IniFile.CarregaLicenca fills.
 */
namespace ConfiguraService.Entidade
{
    public class EServidorHardkey
    {
        public string IP { get; set; }
        public int Porta { get; set; }
    }
}
