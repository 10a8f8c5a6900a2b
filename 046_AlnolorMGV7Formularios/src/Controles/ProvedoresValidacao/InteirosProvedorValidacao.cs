/*
 * Accepts numeric input by inserting each typed digit at the caret position; any other character
 * leaves the text unchanged, with no length or sign handling.
 */
using System;

namespace Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao
{
	/// <summary>
	/// classe que valida entrada de digitos numericos
	/// </summary>
	public class InteirosProvedorValidacao : AbstractProvedorValidacao
	{
		private const string MASCARA_ENTRADA = "{0}{1}{2}";
		public override string ValidaEntrada(string texto, char novoCaractere, int indice)
		{
			if (Char.IsDigit(novoCaractere)) {
				string inicio = texto.Substring(0, indice);
				string fim = texto.Substring(indice);
				return string.Format(MASCARA_ENTRADA, inicio, novoCaractere, fim);
			}else {
				return texto;
			}
		}
		
		public override bool TrataBackspace {
			get { return true; }
		}
	}
}
