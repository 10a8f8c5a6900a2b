using System.Collections.Generic;
using System.Drawing;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Formularios.Controles.Teclado
{
	/// <summary>
	/// Layout for model code 10: a 12 by 5 grid of 60 keys, with every size and spacing scaled by
	/// fator.
	/// </summary>
	public class ConfPrix6 : Configuracao
	{
		public ConfPrix6(List<TeclaTO> teclas, float fator)
		{
			this.ColunasTeclado = 12;
			this.LinhasTeclado = 5;
			
			this.CorTecla = System.Drawing.Color.White;
			this.CorTeclado = System.Drawing.Color.Black;
			this.CorNumeracao = System.Drawing.Color.Black;
			
			FatorTamanho = fator;			
			
			EspacamentoTeclasX = 7.2f * fator;
			EspacamentoTeclasY = 9.0f * fator;
			
			PosicaoAreaTeclado =new System.Drawing.PointF(0, 0);
			PosicaoAreaTeclas = new System.Drawing.PointF(39.5f * fator, 18f * fator); 
			PosicaoNumeracao = new System.Drawing.PointF(43f * fator, 51.0f * fator); 
			
			LarguraLabelNumeracao = 17;
			AlturaLabelNumeracao = 10;
			TamanhoFontNumeracao = 5.8f;
			
			this.BackColorNumeracao = this.CorTecla;
			this.RaioTecla = 7f * fator;
			this.RaioTeclado = 20f * fator;
			this.RaioAba = 20 * fator;
			
			//Fonte da tecla de funcao reservada
			this.FonteBotaoReservado = new System.Drawing.Font("Arial Narrow", (float) (15.0f * fator), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.TamanhoTecla = new System.Drawing.SizeF((float) (62.2f * fator), (float)(62.6f * fator));
			this.TamanhoTeclado = new System.Drawing.SizeF((float) (887 * fator), (float)(384 * fator));
			this.ModeloTeclado = new ModeloTecladoTO();
			this.ModeloTeclado.Codigo = "10";
			this.TipoDeAba = TipoAbaEnum.ABA_QUADRADA;
			this.TeclasTO = MontaTelcas(teclas);
		}

		/// <summary>
		/// Uses the default scale factor of 0.9.
		/// </summary>
		public ConfPrix6(List<TeclaTO> teclas) : this(teclas, 0.9f)
		{
		}
		
		/// <summary>
		/// Fills the grid with numbered keys 1 to 60, row by row, then swaps in the supplied keys;
		/// a key whose Indice is outside 1..60 is ignored.
		/// </summary>
		public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
		{
			Dictionary<int, Point> listaIndices = new Dictionary<int, Point>(); // define LISTA INDICE X,Y - onde chave e o INDEX , valor e a posicao X,Y
			TeclaTO[,] Teclas	= new TeclaTO[this.ColunasTeclado, this.LinhasTeclado];  // Posicao da Tecla na matriz e seus atributos
			
			int temp = 0;
			for (int y = 0; y <= 4; y++) 
			{
				for (int x = 0; x < 12; x++) 
				{
					// Numbers go row by row. Example: x = 0, y = 1 gives key 13.
					Teclas[x,y] = new TeclaTO(++temp);
			        listaIndices.Add(temp, new Point(x,y));
				}
			}
			
			// percorre a lista de teclas da classe concreta
			if (teclasP != null) {
				foreach (TeclaTO tecla in teclasP) {
					// verifica se o indice (tecla.Indice) existe na coleção de cópia dos indices (listaIndices)
					if (listaIndices.ContainsKey(tecla.Indice)) {
						Point p = listaIndices[tecla.Indice];
						Teclas[p.X, p.Y] = tecla;					
					}
				}
			}
			
			return Teclas;
			
		}
	}
}
