/*
 * Prix6 Middle keyboard layout that takes every setting from ConfPrix6Touch; both constructors
 * forward their arguments unchanged.
 */
using System.Collections.Generic;

namespace Alnolor.MGV6.Formularios.Controles.Teclado
{
	public class ConfPrix6Middle :ConfPrix6Touch
	{
		public ConfPrix6Middle(List<Comuns.TOs.TeclaTO> teclas, float fator) :base(teclas, fator)
		{
		}

		public ConfPrix6Middle(List<Comuns.TOs.TeclaTO> teclas) :base(teclas)
		{
		}
	}
}
