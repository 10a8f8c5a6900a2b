/*
 * Carries one parsed reply frame to OnLeituraPronta handlers: the receive buffer, how many of its
 * bytes belong to the frame, whether the checksum matched, and the status byte.
 */
namespace Alnolor.Componentes.Leitores.Tag.MarkTraceV3
{
	public struct MarkTraceV3EventArgs
	{
		private byte[] dado;

		private int tamanho;

		private bool checkSumOk;

		private byte estado;

		public byte[] Dado
		{
			get
			{
				return dado;
			}
			set
			{
				dado = value;
			}
		}

		public int Tamanho
		{
			get
			{
				return tamanho;
			}
			set
			{
				tamanho = value;
			}
		}

		public bool CheckSumOk
		{
			get
			{
				return checkSumOk;
			}
			set
			{
				checkSumOk = value;
			}
		}

		public byte Estado
		{
			get
			{
				return estado;
			}
			set
			{
				estado = value;
			}
		}
	}
}
