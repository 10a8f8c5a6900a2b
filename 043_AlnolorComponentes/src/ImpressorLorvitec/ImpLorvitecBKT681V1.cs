/*
 * Overwrites the three trailing bytes GeraMensagem reserves with a fixed sequence, without
 * resizing the buffer.
 */
namespace Alnolor.Componentes.ImpressorLorvitec
{
	public class ImpLorvitecBKT681V1 : ImpLorvitecBKT681Base
	{
		public override byte[] CortarEjetar(ref byte[] retorno)
		{
			retorno[retorno.Length - 3] = 29;
			retorno[retorno.Length - 2] = 86;
			retorno[retorno.Length - 1] = 0;
			return retorno;
		}
	}
}
