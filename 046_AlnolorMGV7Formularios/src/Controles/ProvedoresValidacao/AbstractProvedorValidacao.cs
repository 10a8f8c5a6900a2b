/*
 * Base for input validators: by default every text is valid, a typed character is appended at the
 * end regardless of index, and backspace is left unhandled.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao
{
	public abstract class AbstractProvedorValidacao : Component
	{
		private bool FTrataBackspace = false;

		public virtual bool Valida(string texto)
		{
			return true;
		}

		public virtual string ValidaEntrada(string texto, char novoCaractere, int indice)
		{
			return texto + novoCaractere;
		}

		public virtual bool TrataBackspace
		{
			get { return FTrataBackspace; }
		}
	}
}
