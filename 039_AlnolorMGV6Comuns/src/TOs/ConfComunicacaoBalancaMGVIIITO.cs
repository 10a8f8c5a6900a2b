using System;

namespace Alnolor.MGV6.Comuns.TOs
{
	/// <summary>
	/// Descrição resumida de ConfComunicacaoBalancaMGVIII3TO.
	/// </summary>
	public class ConfComunicacaoBalancaMGVIIITO : ConfComBalancaTO
	{
		#region Declaração de atributos
	
		//bool variables
		private Boolean FBalancaEntradaSaida;
		#endregion

		#region Declaração de propriedades

		//declaração de properties
		public Boolean BalancaEntradaSaida
		{
			// Marks a scale used for both entry and exit weighing.
			get { return this.FBalancaEntradaSaida; }
			set { this.FBalancaEntradaSaida = value; }
		}
		#endregion
	}
}
