/*
 * Encodes byte streams with a rolling table cipher and decodes them back. A caller starts an
 * operation, feeds chunks of any size, then finishes to collect all output gathered in one memory
 * stream. Encoding subtracts a table byte and XORs with the previous output byte; decoding XORs
 * with the previous input byte and adds the same table byte, so each undoes the other. The table
 * index and previous byte carry across chunks, so splitting the input differently gives the same
 * output.
 */
using System;
using System.IO;

namespace Alnolor.Componentes
{
	public class HCCripto : IDisposable
	{
		#region Tabelas Locais
		private byte[] hcTabela = new byte[2048]; // PLACEHOLDER_TABELA

		private byte[] hcTabela128 = new byte[128]; // PLACEHOLDER_TABELA_128
		#endregion

		bool Disposed = false;
		MemoryStream bufferMemoria = null;
		/// <summary>
		/// cbvTemporario holds the previous encoded byte and cbvCont the table index; each Inicia
		/// call resets both to 0.
		/// </summary>
		byte cbvTemporario = 0;
		int cbvCont = 0;
		/// <summary>
		/// This flag gates the Adiciona and Finaliza calls. It is false before any Inicia, after a
		/// caught error, and after Finaliza.
		/// </summary>
		bool OperacaoRealizada = false;
		/// <summary>
		/// Use the same value on both sides and keep it unchanged between Inicia and Finaliza,
		/// since it picks both the table and the wrap length.
		/// </summary>
		bool _Tabela128 = false;

		public HCCripto()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!Disposed)
			{
				if (disposing)
				{
					if (bufferMemoria != null)
					{
						bufferMemoria.Dispose();
				    }
				}
				Disposed = true;
			}
		}

        public bool Tabela128
        {
            get { return _Tabela128; }
            set { _Tabela128 = value; }
        }

		public void IniciaDescriptografia()
		{
			this.OperacaoRealizada = false;

			try
			{
				bufferMemoria = new MemoryStream();
				cbvCont = 0;
				cbvTemporario = 0;
			}
			finally
			{
				OperacaoRealizada = true;
			}
		}

		public void DescriptografaAdicionaBuffer(byte[] buffer, int tamanho)
		{
			if (OperacaoRealizada)
			{
				try
				{
					byte Operando;
					for (int Item = 0; Item < tamanho; Item++)
					{
                        if (Tabela128)
                        {
                            // The index advances before use, so the first byte uses entry 1, and
                            // entry 0 is reached only after wrapping.
                            cbvCont++;
						    if (cbvCont >= hcTabela128.Length)
						    {
							    cbvCont = 0;
						    }
                        }
                        else
                        {
                            cbvCont++;
                            if (cbvCont >= hcTabela.Length)
                            {
	                            cbvCont = 0;
                            }
                        }

						// Example with a table entry of 7 at index 1 and a first plain byte of 5.
						// Encoding gives (5-7) = 254, then 254 XOR 0 = 254. Decoding gives 254 XOR
						// 0 = 254, and 254 plus 7 wraps to 5.
						Operando = (byte) (buffer[Item] ^ cbvTemporario);
						cbvTemporario = buffer[Item];

                        if (Tabela128)
                        {
                            Operando = (byte) (Operando + hcTabela128[cbvCont]);
                        }
                        else
                        {
                            Operando = (byte) (Operando + hcTabela[cbvCont]);
                        }
						bufferMemoria.WriteByte(Operando);
					}
				}
				catch
				{
					// Any error, such as tamanho exceeding the buffer length, ends the operation,
					// and Finaliza then discards what was written.
					this.OperacaoRealizada = false;
				}
			}
		}

		public long FinalizaDescriptografia(out byte[] buffer)
		{
			long Tamanho;

			if (this.OperacaoRealizada)
			{
				try
				{
					this.OperacaoRealizada = false;

					// On success the return value equals buffer.Length. On failure the buffer
					// holds one byte while 0 is returned, so callers must rely on the return
					// value.
					Tamanho = bufferMemoria.Length;
					bufferMemoria.Seek(0, SeekOrigin.Begin);
					buffer = bufferMemoria.ToArray();
					bufferMemoria.Close();
				}
				catch
				{
					this.OperacaoRealizada = false;
					buffer = new byte[1];
					Tamanho = 0;
				}
			}
			else
			{
				buffer = new byte[1];
				Tamanho = 0;
			}
			return Tamanho;
		}

		public void IniciaCriptografia()
		{
			this.OperacaoRealizada = false;

			try
			{
				bufferMemoria = new MemoryStream();
				cbvCont = 0;
				cbvTemporario = 0;
			}
			finally
			{
				OperacaoRealizada = true;
			}
		}

		public void CriptografaAdicionaBuffer(byte[] buffer, long tamanho)
		{
			if (OperacaoRealizada)
			{
				try
				{
					byte Operando;
					for (int Item = 0; Item < tamanho; Item++)
					{
                        if (Tabela128)
                        {
                            cbvCont++;
							if (cbvCont >= hcTabela128.Length)
							{
								cbvCont = 0;
							}
						    Operando = (byte) (buffer[Item] - hcTabela128[cbvCont]);
						}
						else
						{
							cbvCont++;
							if (cbvCont >= hcTabela.Length)
							{
								cbvCont = 0;
							}
							Operando = (byte) (buffer[Item] - hcTabela[cbvCont]);
						}

						Operando = (byte) (Operando ^ cbvTemporario);
						// Chaining on the output byte mirrors decoding, which chains on its input
						// byte.
						cbvTemporario = Operando;
						bufferMemoria.WriteByte(Operando);
					}
				}
				catch
				{
					OperacaoRealizada = false;
				}
			}
		}

		public long FinalizaCriptografia(out byte[] buffer)
		{
			long Tamanho;

			if (this.OperacaoRealizada)
			{
				try
				{
					this.OperacaoRealizada = false;

					Tamanho = bufferMemoria.Length;
					bufferMemoria.Seek(0, SeekOrigin.Begin);
					buffer = bufferMemoria.ToArray();
					bufferMemoria.Close();
				}
				catch
				{
					this.OperacaoRealizada = false;
					buffer = new byte[1];
					Tamanho = 0;
				}
			}
			else
			{
				buffer = new byte[1];
				Tamanho = 0;
			}
			return Tamanho;
		}
	}
}
