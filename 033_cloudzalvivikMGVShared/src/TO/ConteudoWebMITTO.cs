/*
 * Derives from AbstractTO and adds an id, a description, a URL string and an integer type code.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ConteudoWebMITTO : AbstractTO
    {
        public int Id { get; set; }
        public string Descricao { get; set; }
        public string Url { get; set; }
        public int TipoConteudoEnum { get; set; }
    }
}
