/*
 * Formats digits typed into an HH:MM time field and checks that the result parses as a time.
 */
using System;

namespace Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao
{
	public class HoraProvedorValidacao : AbstractProvedorValidacao
	{
		private const string MASCARA_ENTRADA = "{0}{1}{2}";
		private const string SEPARADOR_HORA = ":";
		public override string ValidaEntrada(string texto, char novoCaractere, int indice)
		{
			// Only digits are accepted, and only while the text is shorter than the five
			// characters of "HH:MM"; anything else returns the text unchanged.
			if (Char.IsDigit(novoCaractere) && texto.Length < 5) {
				string semFormatacao = RemoveFormatacao(texto);
				// Carets after the colon move back one to match the colon-free string: "12:3" with
				// caret 4 and digit 4 becomes "1234", then "12:34".
				indice = IndiceSemFormatacao(indice);
				string inicio = semFormatacao.Substring(0, indice);
				string fim = semFormatacao.Substring(indice);
				semFormatacao = string.Format(MASCARA_ENTRADA, inicio, novoCaractere, fim);
				texto = formata(semFormatacao);
			}
			return texto;
		}
		
		private string formata(string textoSemFormatacao)
		{
			// With two or more digits a colon follows the first two, so "12" becomes "12:"; a
			// single digit stays bare.
			if (textoSemFormatacao.Length >= 2) {
				string horas = textoSemFormatacao.Substring(0, 2); 
				string minutos = textoSemFormatacao.Substring(2);
				textoSemFormatacao = string.Format(MASCARA_ENTRADA, horas, SEPARADOR_HORA, minutos);
			}
			return textoSemFormatacao;
		}
		
		private int IndiceSemFormatacao(int indice) 
		{
			if (indice > 2) indice--;
			return indice;
		}
		
		private string RemoveFormatacao(string horaFormatada) 
		{
			string[] confirmasSplit = horaFormatada.Split(new string[] { SEPARADOR_HORA }, StringSplitOptions.None);
			
			string semSeparador = string.Empty;
			foreach (string parte in confirmasSplit) {
				semSeparador += parte;
			}
			return semSeparador;
		}
		
		public override bool Valida(string texto)
		{
			try 
			{
				DateTime hora;
				DateTime agora;
				
				agora = DateTime.Now;
				agora = agora.Date;
				// Parsed with today's date and the current culture; any failure returns false, and
				// the base check is not applied.
				hora = Convert.ToDateTime(agora.ToString("yyyy-MM-dd") + " " + texto);
				return true;
			} 
			catch (Exception) 
			{
				return false;	
			}
		}
	}
}
