/*
 * Single lazily created factory that maps a numeric keyboard model code to its layout
 * configuration, passing the key list and scale factor through to the chosen constructor.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Controles.Teclado;

namespace Alnolor.MGV7.Formularios.Controles.Fabrica
{
	public class FabricaTeclado
	{
		private static FabricaTeclado FFabricaTeclado;
		private FabricaTeclado()	
		{	
		}
		
		/// <summary>
		/// metodo de obtencao atraves do DP Singleton 
		/// </summary>
		/// <returns>retorna a instancia da classe </returns>
		public static FabricaTeclado ObtemInstancia()
		{
			if (FFabricaTeclado == null) 
			{
				FFabricaTeclado = new FabricaTeclado();			
			}
			return FFabricaTeclado;
		}
		
		/// <summary>
		/// qtdeTeclas only matters for codes 9 and 11; codes outside 1 to 11 return null.
		/// </summary>
		public Configuracao Fabrica(int codModeloTeclado, List<TeclaTO> teclas, float fator, int qtdeTeclas = 0)
		{
			switch(codModeloTeclado)
			{
				case 1: return new ConfPrix4(teclas, fator);
				case 2: return new ConfPrix4S(teclas, fator);
				case 3: return new ConfPrix4Flex(teclas, fator);
				case 4: return new ConfPrix5(teclas, fator);
				case 5: return new ConfSelfService30(teclas, fator);
				case 6: return new ConfSelfService40(teclas, fator);
				case 7: return new ConfPrix4Uno(teclas, fator);
				case 8: return new ConfPrix4Due(teclas, fator);
				case 9: if(qtdeTeclas == 40) return new ConfPrix6Touch40(teclas, fator); else return new ConfPrix6Touch(teclas, fator); ;
				case 10: return new ConfPrix6(teclas, fator);
				// With the default qtdeTeclas of 0, code 11 falls to ConfPrix6MiddleAA16; 40 keys
				// selects ConfPrix6Touch40 and 20 selects ConfPrix6Middle.
				case 11: if(qtdeTeclas == 40) return new ConfPrix6Touch40(teclas, fator); else if(qtdeTeclas == 20) return new ConfPrix6Middle(teclas, fator); else return new ConfPrix6MiddleAA16(teclas, fator);
				default: return null;
			}
		}
	}
}
