/*
 * Validates a list of e-mail addresses and edits it keystroke by keystroke with the same
 * line-based helpers as EtiquetaProvedorValidacao, but with no limit on line count or line length.
 * Valida accepts commas or semicolons as separators and requires every trimmed item to match the
 * address pattern before the base check.
 */
using System;
using System.Text.RegularExpressions;

namespace Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao
{
	public class ListaEmailsProvedorValidacao : AbstractProvedorValidacao
	{
		public override bool Valida(string texto)
		{
			Regex validarEmail = new Regex(@"^(([^<>()[\]\\.,;:\s@\""""]+(\.[^<>()[\]\\.,;:\s@\""""]+)*)|(\"""".+\""""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");
			
			string emailsFormatados = texto.Replace(";", ",");
			string[] emails = emailsFormatados.Split(new char[] {','});
			
			foreach (string email in emails) 
			{
				// An empty item, such as one from a trailing separator or blank text, fails the
				// pattern, so the whole list is rejected.
				if (!validarEmail.IsMatch(email.Trim())) 
				{
					return false;
				}
			}
							
			return base.Valida(texto);
		}
		
		public override string ValidaEntrada(string texto, char novoCaractere, int indice)
		{
			string[] linhas;
			int indiceAdaptado;
			
			Regex rg = new Regex(@"[^\s]+|^$"); // apenas caracter ou espaco sem caracteres ou vazio
			
			linhas = texto.Split(new char[] { '\n' });
			indiceAdaptado = ObtemIndiceSemCaracteresDeQuebra(texto, indice);
			switch (novoCaractere)
			{
				case '\r':
						// quebra de linha
						texto = QuebraLinha(texto, linhas.Length, indiceAdaptado);
					break;
				
				case (char)8:
						// backspace
						linhas = BackSpace(linhas, indiceAdaptado);	
						texto = Agrupa(linhas);
					break;
					
				default:
					// caractere valido
						linhas = ConcatenaCaractere(linhas, indiceAdaptado, novoCaractere);
						texto = Agrupa(linhas);
					break;
			}
				
			
			// adequa o texto com o caractere de quebra de linha '\n'
			// para '\r\n' que eh o que esta sendo exibido nos textos 
			texto = texto.Replace('\r'.ToString(), string.Empty);	
			texto = texto.Replace('\n'.ToString(), "\r\n");	
			return texto;
		}
		
		protected internal int ObtemIndiceSemCaracteresDeQuebra(string texto, int indiceOriginal)
		{
			int indiceGeral = indiceOriginal;
			for (int i = 0; i < indiceOriginal; i++)	
			{
				if (texto[i] == '\r') 
				{
					indiceGeral--;	
				}
			}
			return indiceGeral;
		}
		
		protected internal string Agrupa(string[] linhas)
		{
			string texto = string.Empty; 
			for (int i = 0; i < linhas.Length; i++)	
			{
				texto = string.Format("{0}{1}{2}", texto, linhas[i], '\n');
			}	
			
			texto = texto.Substring(0, texto.Length - 1);
			
			return texto;
		}
		
		protected internal string[] BackSpace(string[] linhas, int indiceAdaptado)
		{
			int indice = ObtemIndiceNaLinha(linhas, indiceAdaptado);
			
			// Column 0 means the caret starts a line; nothing is removed and lines are never
			// merged.
			if (indice == 0) return linhas ; // nao pode apagar nada se a linha esta vazia
			
			int indiceLinha = ObtemIndiceLinha(linhas, indiceAdaptado);
			
			string inicio = linhas[indiceLinha].Substring(0, indice - 1);
			string fim = linhas[indiceLinha].Substring(indice);
			linhas[indiceLinha] = string.Format("{0}{1}", inicio, fim);
			
			return linhas;
		}
		
		/// <summary>
		/// Returns the caret column within its line, counting a '\n' between lines but not '\r'.
		/// Lines "ab\r" and "cd" with index 5 give column 2, the end of "cd".
		/// </summary>
		protected internal int ObtemIndiceNaLinha(string[] linhas, int indiceAdaptado)
		{
			int contador = 0;
			
			int atual = 0;
			foreach (string linha in linhas)
			{
				atual = 0;
				
				string l = linha; 
				for (int i = 0; i < l.Length; i++)
				{
					char caracter = l[i];
					
					if (contador == indiceAdaptado) return atual;
					
					if (caracter == '\r')
					{
						atual = 0;
						continue;
					}
					
					contador++;
					atual++;
				}
				contador++;
			}
			
			return atual;
		}
		
		protected internal int ObtemIndiceLinha(string[] linhas, int indiceAdaptado)
		{
			// Sums line lengths including '\r' and returns the first line whose running total
			// exceeds the index, or the last line.
			int quantidadeCaracteres = 0;
			int quantidadeLinhas = 0;
			foreach (string linha in linhas)
			{
				quantidadeLinhas++;
				quantidadeCaracteres += linha.Length;
				if (indiceAdaptado < quantidadeCaracteres)
				{
					break;
				}
			}
			return quantidadeLinhas - 1;
		}
		
		private string QuebraLinha(string texto, int quantidadeLinhas, int indiceAdaptado)
		{
			// Unlike the label provider there is no line limit; the index is moved past each
			// "\r\n" before the '\n' is inserted.
			int indiceComQuebra = 0;
			while (texto.IndexOf("\r\n", indiceComQuebra) > -1) 
			{
				indiceComQuebra = texto.IndexOf("\r\n", indiceComQuebra) + 1;
				
				if (indiceAdaptado >= indiceComQuebra) indiceAdaptado++;
			}
			
			string inicio = texto.Substring(0, indiceAdaptado);
			string fim = texto.Substring(indiceAdaptado);
			
			return string.Format("{0}{1}{2}", inicio,'\n' , fim); 
		}
		
		protected internal string[] ConcatenaCaractere(string[] linhas, int indiceAdaptado, char novoCaractere)
		{
			// Inserts without a length check, so lines can grow without bound.
			int indiceLinha = ObtemIndiceLinha(linhas, indiceAdaptado);			
			int indice = ObtemIndiceNaLinha(linhas, indiceAdaptado);
			string inicio = linhas[indiceLinha].Substring(0, indice);
			string fim = linhas[indiceLinha].Substring(indice);
			linhas[indiceLinha] = string.Format("{0}{1}{2}", inicio, novoCaractere, fim);								
			
			return linhas;
		}
	}
}
