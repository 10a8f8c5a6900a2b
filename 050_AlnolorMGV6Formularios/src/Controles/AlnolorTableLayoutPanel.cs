/*
 * Table layout panel that enables double buffering at construction to reduce repaint flicker.
 */
using System.Windows.Forms;

namespace Alnolor.MGV6.Formularios.Controles
{
    public class AlnolorTableLayoutPanel : TableLayoutPanel
    {
        public AlnolorTableLayoutPanel()
        {
            DoubleBuffered = true;
        }
    }
}
