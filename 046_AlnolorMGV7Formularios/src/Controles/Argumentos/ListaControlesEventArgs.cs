using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Controles.Argumentos
{
	/// <summary>
	/// Classe contendo argumentos do evento que retorna uma lista de controles
	/// </summary>
	/// <remarks>
	/// Os argumentos de evento são um conceito definido pelo .NET Framework. A classe ListaControlesEventArgs nesse
	/// projeto deve ser extendida quando for necessario adicionar "argumentos" ao evento criado.
	/// 
	/// Para mais informacoes veja o seguinte URL
	/// <see cref="http://msdn2.microsoft.com/en-us/library/bb383979.aspx">
	/// Using Event Arguments with Custom Events 
	/// </see>
	/// </remarks>
	public class ListaControlesEventArgs : EventArgs
	{
		/// <summary>
		/// Event arguments that carry a list of controls; the list is stored as given.
		/// </summary>
		private IList<Control> FListaControles;
		public IList<Control> ListaControles {
			get { return FListaControles; }
			set { FListaControles = value; }
		}
		
		public ListaControlesEventArgs(IList<Control> controles) 
		{
			FListaControles = controles; 
		}
	}
}
