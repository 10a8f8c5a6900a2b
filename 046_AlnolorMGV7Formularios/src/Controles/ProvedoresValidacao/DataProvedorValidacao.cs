/*
 * Masks and checks dates as dd/MM/yyyy text. Typed digits are inserted into the unmasked digits at
 * the caret and the slashes are rebuilt, while Valida parses the three parts into a DateTime.
 */
using System;

namespace Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao
{
	public class DataProvedorValidacao : AbstractProvedorValidacao
	{
		public override string ValidaEntrada(string texto, char novoCaractere, int indice)
		{
			// The limit counts the masked text, so input stops at 10 characters (eight digits plus
			// two slashes); non-digits leave the text unchanged.
			if (Char.IsDigit(novoCaractere) && texto.Length < 10)
			{
				string textoSemFormatacao = RemoveFormatacao(texto);
				indice = IndiceSemFormatacao(indice);

				string novoTxt1 = textoSemFormatacao.Substring(0, indice);
				string novoTxt2 = textoSemFormatacao.Substring(indice);

				textoSemFormatacao = String.Format("{0}{1}{2}", novoTxt1, novoCaractere, novoTxt2);
				texto = formata(textoSemFormatacao);
			}
			return texto;
		}

		/// <summary>
		/// Slashes go after the 2nd and 5th characters, so exactly two or four digits end in a
		/// slash: "1203" becomes "12/03/".
		/// </summary>
		private string formata(string textoSemFormatacao)
		{
			if (textoSemFormatacao.Length >= 2)
			{
				string str1 = textoSemFormatacao.Substring(0, 2);
				string str2 = textoSemFormatacao.Substring(2);
				textoSemFormatacao = String.Format("{0}{1}{2}", str1, "/", str2);
			}

			if (textoSemFormatacao.Length >= 5)
			{
				string str1 = textoSemFormatacao.Substring(0, 5);
				string str2 = textoSemFormatacao.Substring(5);
				textoSemFormatacao = String.Format("{0}{1}{2}", str1, "/", str2);
			}
			return textoSemFormatacao;
		}

		/// <summary>
		/// Maps a caret position in masked text to the digit string by skipping each slash before
		/// it; e.g. 6 becomes 4.
		/// </summary>
		private int IndiceSemFormatacao(int indice)
		{
			if (indice > 2)
				indice--;

			if (indice > 4)
				indice--;

			return indice;
		}

		private string RemoveFormatacao(string dataFormatada)
		{
			string[] split = dataFormatada.Split(new string[] { "/" }, StringSplitOptions.None);

			string dataSemFormatacao = string.Empty;
			foreach (string parte in split)
			{
				dataSemFormatacao += parte;
			}

			return dataSemFormatacao;
		}

		public override bool Valida(string texto)
		{
			try
			{
				string[] split = texto.Split(new string[] { "/" }, StringSplitOptions.None);

				if (split.Length == 3)
				{
					int dia = int.Parse(split[0]);
					int mes = int.Parse(split[1]);
					int ano = int.Parse(split[2]);

					// The constructor throws for impossible dates such as 31/02, which the catch
					// reports as false.
					DateTime data = new DateTime(ano, mes, dia);

					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception)
			{
				return false;
			}

		}
	}
}
