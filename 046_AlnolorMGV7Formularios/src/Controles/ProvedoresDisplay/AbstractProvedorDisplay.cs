/*
 * Renders a text message into a display background image as a row of equal character cells.
 * GeraImagemDisplay draws an optional fixed prefix, then asks TrataMensagem for the visible window
 * of the message and paints it cell by cell with DesenhaMensagem. TrataMensagem advances
 * PrimeiraLetra on every call, so repeated calls to GeraImagemDisplay make the text scroll one
 * position per frame. Subclasses only change the border, cell count and prefix in their
 * constructors.
 */
using System;
using System.Drawing;
using System.Text;
using Alnolor.MGV7.Formularios.Properties;

namespace Alnolor.MGV7.Formularios.Controles.ProvedoresDisplay
{
	internal abstract class AbstractProvedorDisplay
	{
		/// <summary>
		/// Scroll offset: the index in the prepared message where the next visible window starts;
		/// it wraps to 0 after the last position.
		/// </summary>
		private int FPrimeiraLetra;
		internal int PrimeiraLetra {
			get { return FPrimeiraLetra; }
			set { FPrimeiraLetra = value; }
		}
		
		private int FBorda;
		public int Borda {
			get { return FBorda; }
			set { FBorda = value; }
		}
		
		private int FEspacamento;
		protected int Espacamento {
			get { return FEspacamento; }
			set { FEspacamento = value; }
		}
		
		private int FQuantidadeCelulaDisplay ;
		protected int QuantidadeCelulaDisplay {
			get { return FQuantidadeCelulaDisplay; }
			set { FQuantidadeCelulaDisplay = value; }
		}
		
		private string FPrefixoMensagem;
		protected string PrefixoMensagem {
			get { return FPrefixoMensagem; }
			set { FPrefixoMensagem = value; }
		}
		
		private Font FFonte;
		protected Font Fonte {
			get { return FFonte; }
			set { FFonte = value; }
		}

		private SolidBrush FFonteCor;
		protected SolidBrush FonteCor {
			get { return FFonteCor; }
			set { FFonteCor = value; }
		}
		
		private Image FFundoDisplay;
		protected Image FundoDisplay {
			get { return FFundoDisplay; }
			set { FFundoDisplay = value; }
		}
		
		private Image FCelulaDisplay;
		protected Image CelulaDisplay {
			get { return FCelulaDisplay; }
			set { FCelulaDisplay = value; }
		}
		
		public AbstractProvedorDisplay()
		{
			Borda = 9;
			PrimeiraLetra = 0;
			QuantidadeCelulaDisplay = 20;
			PrefixoMensagem = string.Empty;
			Fonte = new Font("Fixedsys", 21, FontStyle.Bold);
			FonteCor = new SolidBrush(Color.White);
			FundoDisplay = Resources.FundoDisplay;
			CelulaDisplay = Resources.Display;
			// Initial value only; DesenhaMensagem recomputes the spacing from the requested width
			// on every draw.
			Espacamento = CelulaDisplay.Width;
		}
		
		/// <summary>
		/// Prepara uma mensagem para ser exibida no display desejado 
		/// </summary>
		/// <param name="mensagem">mensagem a ser exibida, maximo de caracteres definida em <see cref="QuantidadeCelulaDisplay"/></param>
		/// <returns> retorna imagem do display para ser exibido</returns>
		public virtual System.Drawing.Image GeraImagemDisplay(string mensagem, int largura)
		{
			// coloca titulo no display
			Point posicaoCelula = new Point(Borda, 0);
			// Draws onto the stored background image itself and returns that same instance, so
			// every call paints over the previous frame.
			Graphics gDisplay = Graphics.FromImage(FundoDisplay); 	
			if (!string.IsNullOrEmpty(PrefixoMensagem.Trim()))
				posicaoCelula = DesenhaMensagem(PrefixoMensagem, gDisplay, posicaoCelula, largura); 						
						
			mensagem = TrataMensagem(mensagem);
			DesenhaMensagem(mensagem, gDisplay, posicaoCelula, largura) ;
			gDisplay.Dispose();
			return FundoDisplay;
		}
		
		protected Point DesenhaMensagem(string mensagem, Graphics gDisplay, Point posicaoCelula, int largura)
		{
			Image celula;
			int larguraCaracter;
			Point posicaoCaracter = new Point(2, 11);
			
			// Cell width fits the cell count between both borders: width 418 with Borda 9 and 20
			// cells gives 400 / 20 = 20 pixels. Convert.ToInt32 rounds a fractional result to the
			// nearest even integer.
			int quocienteDivisao = Convert.ToInt32((decimal)(largura - (2 * Borda)) / (decimal)QuantidadeCelulaDisplay);
			Espacamento = quocienteDivisao;
			
			foreach(char caracter in mensagem)
			{
				larguraCaracter = Convert.ToInt32(gDisplay.MeasureString(caracter.ToString(), Fonte).Width);
				// Centers the glyph horizontally in its cell, at a fixed 11 pixels from the top.
				posicaoCaracter.X =  Convert.ToInt32((Espacamento - larguraCaracter) / 2);
				
				celula = (System.Drawing.Image)CelulaDisplay.Clone();
				using (Graphics gCelula = Graphics.FromImage(celula))
					gCelula.DrawString(caracter.ToString(), Fonte, FonteCor, posicaoCaracter);
				using (Image celulaOriginal = celula)
					celula = new Bitmap(celulaOriginal, quocienteDivisao, celulaOriginal.Height);
				
				gDisplay.DrawImage(celula, posicaoCelula);
				celula.Dispose();
				
				posicaoCelula.X += Espacamento;
			}			
			return posicaoCelula;
		}
		
		protected virtual string TrataMensagem(string mensagem)
		{			
			StringBuilder textoExibicao = new StringBuilder();
			// Prefix characters take cells away from the message, for example 19 - 6 = 13 cells on
			// Prix4.
			int quantidadeCelulaTexto = QuantidadeCelulaDisplay - PrefixoMensagem.Length;
			mensagem = mensagem.Replace("\r\n", "  ");
			// Longer messages get a two-space gap before they wrap around. Shorter ones are padded
			// to one more than the available cells, so they scroll too: for 20 cells, "ABC"
			// becomes 21 characters.
			if (mensagem.Length + 2 > quantidadeCelulaTexto)
			{
				mensagem = mensagem + "  ";
			}
			else 
			{
				mensagem = mensagem.PadRight(quantidadeCelulaTexto + 1, ' ');
			}
			
			for (int i = PrimeiraLetra; i < mensagem.Length; i++) 
			{					
				if (textoExibicao.Length >= quantidadeCelulaTexto) break;
				textoExibicao.Append(mensagem[i]);
			}
			
			for (int i = 0; i < PrimeiraLetra; i++) 
			{
				if (textoExibicao.Length >= quantidadeCelulaTexto) break;
				textoExibicao.Append(mensagem[i]);
			}

			if (PrimeiraLetra + 1 < mensagem.Length)
			{
				PrimeiraLetra++;
			}
			else 
			{
				PrimeiraLetra = 0;
			}
			
			return textoExibicao.ToString();
		}
	}
}
