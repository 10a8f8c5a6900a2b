/*
 * Table layout panel that turns on double buffering in its constructor, so its repaints are drawn
 * off-screen before being shown.
 */
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Controles
{
    public class AlnolorTableLayoutPanel : TableLayoutPanel
    {
        public AlnolorTableLayoutPanel():base()
        {
            this.DoubleBuffered = true;
        }
    }
}
