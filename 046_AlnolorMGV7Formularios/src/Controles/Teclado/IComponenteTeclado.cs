/*
 * Contract for a keyboard part that draws itself into a given rectangle.
 */
using System.Drawing;

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    interface IComponenteTeclado
    {
        void paint(Graphics g, Rectangle r);
    }
}
