/*
 * Describes a field's input type and its option list; the list starts empty and the XML reader
 * fills it only for ListaOpcoes and Consulta types.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Formularios.Controles.Enums;

namespace Alnolor.MGV7.Formularios.Controles.VOs
{
	public class TipoCampoVO
	{
		private TipoDeCampoEnum FTipoDeCampo;
		private IList<ValorTipoCampoVO> FListaValorTipoCampo = new List<ValorTipoCampoVO>();

		public TipoDeCampoEnum TipoDeCampo
		{
			get { return FTipoDeCampo; }
			set { FTipoDeCampo = value; }
		}

		public IList<ValorTipoCampoVO> ListaValorTipoCampo
		{
			get { return FListaValorTipoCampo; }
			set { FListaValorTipoCampo = value; }
		}
	}
}
