/*
 * Holds a code, texts and HTML for a cartaz entry as plain get/set properties with no checks, and
 * extends AbstractTO.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class CartazAssociadoMITTO : AbstractTO
    {
        private int cod;
        private string cartaz;
        private string htmlCartaz;

        public int CodigoCartaz
        {
            get { return cod; }
            set { cod = value; }
        }

        /// <summary>
        /// TextosCartaz reads and writes the field named cartaz.
        /// </summary>
        public string TextosCartaz
        {
            get { return cartaz; }
            set { cartaz = value; }
        }
        public string HtmlCartaz
        {
            get { return htmlCartaz; }
            set { htmlCartaz = value; }
        }
    }
}
