/*
 * Contract for parts that draw themselves into a given rectangle.
 */
using System.Drawing;

namespace Alnolor.MGV6.Formularios.Controles.Teclado
{
	internal interface IComponenteTeclado
	{
		void paint(Graphics g, Rectangle r);
	}
}
