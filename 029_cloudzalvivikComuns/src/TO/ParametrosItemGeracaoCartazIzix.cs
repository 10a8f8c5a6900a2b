/*
 * Describes one item of a poster-generation request: item and department codes, description text,
 * a special description and a unique identifier string.
 */
namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Objeto do tipo ParametrosItemGeracaoCartazIzix
    /// </summary>
    public class ParametrosItemGeracaoCartazIzix
    {
        public int CodigoItem { get; set; }
        public int CodigoDepartamento { get; set; }
        public string DescritivoItem { get; set; }
        public string DescricaoEspecial { get; set; }
        public string GuidUnico { get; set; }
    }
}
