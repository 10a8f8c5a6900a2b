/*
 * Holds the port number that IniFile.CarregaPorta fills, default 9091.
 */
namespace ConfiguraService.Entidade
{
    public class EPortaComunicacao
    {
        public int Porta { get; set; }
    }
}
