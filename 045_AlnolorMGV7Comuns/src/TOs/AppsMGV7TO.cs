/*
 * Describes an application entry by name, type, informative-type number and software code, using
 * Nome as its description.
 */
using System.Xml.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class AppsMGV7TO : AbstractTO
    {
        #region Propriedades

        public string Nome { get; set; }

        public string Tipo { get; set; }

        public int TipoInformativa { get; set; }

        public string CodigoSoftware { get; set; }

        public override string DescricaoTO
        {
            get { return Nome; }
        }
        #endregion
    }
}
