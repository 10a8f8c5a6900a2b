/*
 * Holds a Mensagem string and a DataMensagem timestamp; the empty constructor leaves them null and
 * DateTime.MinValue.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
	using System;
	using System.Runtime.CompilerServices;

	public class DebugMessage
	{
		public DebugMessage()
		{
		}

		public string Mensagem
		{
			get;
			set;
		}

		public DateTime DataMensagem
		{
			get;
			set;
		}
	}
}
