/*
 * Appends a fixed six-byte sequence after the buffer. The three bytes GeraMensagem reserved stay
 * zero ahead of it, and the enlarged array is returned.
 */
using System;

namespace Alnolor.Componentes.ImpressorLorvitec
{
	public class ImpLorvitecBKT681V2 : ImpLorvitecBKT681Base
	{
		public override byte[] CortarEjetar(ref byte[] retorno)
		{
			Array.Resize(ref retorno, retorno.Length + 6);
			retorno[retorno.Length - 6] = 28;
			retorno[retorno.Length - 5] = 80;
			retorno[retorno.Length - 4] = 16;
			retorno[retorno.Length - 3] = 0;
			retorno[retorno.Length - 2] = 69;
			retorno[retorno.Length - 1] = 0;
			return retorno;
		}
	}
}
