/*
 * Describes one grid entry. OrdemDesenho is an int, but display time and display order are
 * strings, so no numeric check happens here.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ConteudoGradeTO
    {
        public int OrdemDesenho { get; set; }
        public string TipoConteudo { get; set; }
        public string IdConteudo { get; set; }
        public string TempoExibicao { get; set; }
        public string OrdemExibicao { get; set; }
    }
}
