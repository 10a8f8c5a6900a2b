/*
 * Describes one application by name, type, an internal or external flag and a software code;
 * DescricaoTO shows the name.
 */
namespace Alnolor.MGV6.Comuns.TOs
{
    public class AppsMGV6TO : AbstractTO
    {
        public string Nome { get; set; }
        public string Tipo { get; set; }

        /// <summary>
        /// 0 - Interna
        /// 1 - Externa
        /// </summary>
        public int TipoInformativa { get; set; }
        public string CodigoSoftware { get; set; }
        public override string DescricaoTO { get { return Nome ; } }
    }
}
