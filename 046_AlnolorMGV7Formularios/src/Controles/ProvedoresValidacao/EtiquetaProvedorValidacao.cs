/*
 * Edits label text one keystroke at a time, keeping at most 5 lines of 56 characters.
 * ValidaEntrada splits the text on '\n', so each line keeps a trailing '\r', and converts the
 * caret position into one that ignores '\r'. It then inserts a line break, deletes with backspace
 * or inserts a character through the helper methods. The result is rebuilt with '\n' and
 * normalized back to "\r\n". Valida checks the finished text against the same limits before the
 * base check.
 */
using System;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;

namespace Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao
{
	public class EtiquetaProvedorValidacao : AbstractProvedorValidacao
	{
		private int FQuantidadeCaracteresPorLinha = 56;
		public int QuantidadeCaracteresPorLinha {
			get { return FQuantidadeCaracteresPorLinha; }
			set { FQuantidadeCaracteresPorLinha = value; }
		}

		private int FQuantidadeMaximaDeLinhas = 5;
		public int QuantidadeMaximaDeLinhas {
			get { return FQuantidadeMaximaDeLinhas; }
			set { FQuantidadeMaximaDeLinhas = value; }
		}

		public override bool TrataBackspace {
			get { return true; }
		}
		
		public override string ValidaEntrada(string texto, char novoCaractere, int indice)
		{
			string[] linhas;
			int indiceAdaptado;
			
			Regex rg = new Regex(@"[^\s]+|^$"); // apenas caracter ou espaco sem caracteres ou vazio
			
			linhas = texto.Split(new char[] { '\n' });
			// Example: in "AB\r\nCD" a caret at 5, after C, becomes 4.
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
		
		protected internal string[] ConcatenaCaractere(string[] linhas, int indiceAdaptado, char novoCaractere)
		{
			int indiceLinha = ObtemIndiceLinha(linhas, indiceAdaptado);
			
			// Characters typed on a full line are dropped; the line's '\r' does not count toward
			// the 56.
			if (linhas[indiceLinha].Replace('\r'.ToString(), string.Empty).Length < QuantidadeCaracteresPorLinha)
			{				
				int indice = ObtemIndiceNaLinha(linhas, indiceAdaptado);
				string inicio = linhas[indiceLinha].Substring(0, indice);
				string fim = linhas[indiceLinha].Substring(indice);
				linhas[indiceLinha] = string.Format("{0}{1}{2}", inicio, novoCaractere, fim);								
			}
			
			return linhas;
		}
		
		protected internal string[] BackSpace(string[] linhas, int indiceAdaptado)
		{
			int indice = ObtemIndiceNaLinha(linhas, indiceAdaptado);
			
			// Column 0 leaves the text unchanged, so backspace never joins a line to the previous
			// one.
			if (indice == 0) return linhas ; // nao pode apagar nada se a linha esta vazia
			
			int indiceLinha = ObtemIndiceLinha(linhas, indiceAdaptado);
			
			string inicio = linhas[indiceLinha].Substring(0, indice - 1);
			string fim = linhas[indiceLinha].Substring(indice);
			linhas[indiceLinha] = string.Format("{0}{1}", inicio, fim);
			
			return linhas;
		}

		private string QuebraLinha(string texto, int quantidadeLinhas, int indiceAdaptado)
		{
			if (quantidadeLinhas >= QuantidadeMaximaDeLinhas)
			{
				return texto;
			}
			
			int indiceComQuebra = 0;
			// Turns the '\r'-free index back into a position in the original text by moving it
			// past each "\r\n" before it. For "AB\r\nCD" with index 4 the insert lands at 5,
			// giving "AB\r\nC\nD" and finally "AB\r\nC\r\nD".
			while (texto.IndexOf("\r\n", indiceComQuebra) > -1) 
			{
				indiceComQuebra = texto.IndexOf("\r\n", indiceComQuebra) + 1;
				
				if (indiceAdaptado >= indiceComQuebra) indiceAdaptado++;
			}
			
			string inicio = texto.Substring(0, indiceAdaptado);
			string fim = texto.Substring(indiceAdaptado);
			
			return string.Format("{0}{1}{2}", inicio,'\n' , fim); 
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
			
			// Split always yields at least one line, so there is always a trailing '\n' to drop.
			texto = texto.Substring(0, texto.Length - 1);
			
			return texto;
		}
		
		/// <summary>
		/// Counts characters across lines, skipping '\r' and adding one at each line end for the
		/// '\n'. For lines "AB\r" and "CD", index 4 returns column 1, after C; past the end it
		/// returns the last line's length.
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
			int quantidadeCaracteres = 0;
			int quantidadeLinhas = 0;
			foreach (string linha in linhas)
			{
				quantidadeLinhas++;
				// Cumulative lengths include '\r' but not '\n'; an index beyond every line selects
				// the last line.
				quantidadeCaracteres += linha.Length;
				if (indiceAdaptado < quantidadeCaracteres)
				{
					break;
				}
			}
			return quantidadeLinhas - 1;
		}

		public override bool Valida(string texto) 
		{
			string quebrasRemovidas = texto.Replace("\r\n", string.Empty);
			
			string[] linhas = texto.Split(new string[] { "\r\n" }, StringSplitOptions.None);
			if (linhas.Length > QuantidadeMaximaDeLinhas)
			{
				return false;
			}
			
			foreach (string linha in linhas) 
			{
				if (linha.Length > QuantidadeCaracteresPorLinha) 
				{
					return false;
				}
			}
			
			return base.Valida(texto);
		}
	}
}
