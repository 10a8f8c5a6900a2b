/*
 * Extends the scale communication state of ConfComBalancaTO with two integer codes, so one state
 * record can be tied to a communication setting and a scale. Both codes start at zero, and the
 * properties only read and write their fields.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
	/// <summary>
	/// Descrição resumida de ConfComunicacaoBalancaTO.
	/// </summary>
	public class ConfComunicacaoBalancaTO : ConfComBalancaTO
	{
		#region Declaração de atributos
	
		//int variables
		private Int32	FCodConfComunicacao	= 0;
		/// <summary>
		/// Zero until assigned, which cannot be told apart from a real code of zero.
		/// </summary>
		private Int32	FCodigoBalanca		= 0;

		#endregion

		#region Declaração de propriedades

		//declaração de properties
		public Int32 CodConfComunicacao
		{
			get { return this.FCodConfComunicacao; }
			set { this.FCodConfComunicacao = value; }
		}
		public Int32 CodigoBalanca
		{
			get { return this.FCodigoBalanca; }
			set { this.FCodigoBalanca = value; }
		}
		#endregion
	}
}
