/*
 * Decodes a fixed five-byte frame into signed decimal text. Start stores up to five bytes and
 * treats 0x0F as the frame delimiter. When a delimiter arrives after five stored bytes,
 * TrataProtocolo checks them and raises either OnDadosDisponiveis with the text or
 * OnErroNoProtocolo with a message. The byte count then restarts for the next frame.
 */
using System;

namespace Alnolor.Componentes
{
	/// <summary>
	/// Descrição resumida de ProtocoloCLY2008.
	/// </summary>
	public class ProtocoloCLY2008: Protocolo
	{
		public ProtocoloCLY2008()
		{
			this.maquina = new FuncaoMaquinaEstado(this.Start);
		}

		/// <summary>
		/// Bytes stored since the last 0x0F delimiter, capped at five.
		/// </summary>
		private int vContadorBytes = 0;

		private byte[] vVetorDados = new byte[5];

		/// <summary>
		/// 0x0F ends a frame, which is processed only if five bytes were stored; the count then
		/// restarts. Bytes past the fifth are ignored, so a frame of seven bytes still reports its
		/// first five. A data byte of 0x0F cannot be carried, because it always ends the frame.
		/// </summary>
		private void Start(byte vByteRecebido)
		{
			if(vByteRecebido == 0x0F)
			{
				if(this.vContadorBytes == 5)
				{
					TrataProtocolo();
				}
				this.vContadorBytes = 0;
			}
			else if(this.vContadorBytes < 5)
			{
				this.vVetorDados[this.vContadorBytes] = vByteRecebido;
				this.vContadorBytes++;
			}
		}
		
		public delegate void ProtocoloEventoCLY2008(object sender, string e);
		
		private event ProtocoloEventoCLY2008? _OnDadosDisponiveis;
		public event ProtocoloEventoCLY2008? OnDadosDisponiveis
		{
			add
			{
				ProtocoloEventoCLY2008? OnDadosDispContato = _OnDadosDisponiveis;
                ProtocoloEventoCLY2008? PrevHandler;
                do
                {
                    PrevHandler = OnDadosDispContato;
                    ProtocoloEventoCLY2008? NewHandler = (ProtocoloEventoCLY2008?)Delegate.Combine(PrevHandler, value);
                    OnDadosDispContato = System.Threading.Interlocked.CompareExchange(ref _OnDadosDisponiveis, NewHandler, PrevHandler);
                } while (OnDadosDispContato != PrevHandler);
			}
			remove
			{
                ProtocoloEventoCLY2008? OnDadosDispContato = _OnDadosDisponiveis;
                ProtocoloEventoCLY2008? PrevHandler;
                do
                {
                    PrevHandler = OnDadosDispContato;
                    ProtocoloEventoCLY2008? NewHandler = (ProtocoloEventoCLY2008?)Delegate.Remove(PrevHandler, value);
                    OnDadosDispContato = System.Threading.Interlocked.CompareExchange(ref _OnDadosDisponiveis, NewHandler, PrevHandler);
                } while (OnDadosDispContato != PrevHandler);
            }
		}


		private event ProtocoloEventoCLY2008? _OnErroNoProtocolo;
		public event ProtocoloEventoCLY2008? OnErroNoProtocolo
		{
			add
			{
				ProtocoloEventoCLY2008? OnErroProtocoloContato = _OnErroNoProtocolo;
                ProtocoloEventoCLY2008? PrevHandler;
                do
                {
                    PrevHandler = OnErroProtocoloContato;
                    ProtocoloEventoCLY2008? NewHandler = (ProtocoloEventoCLY2008?)Delegate.Combine(PrevHandler, value);
                    OnErroProtocoloContato = System.Threading.Interlocked.CompareExchange(ref _OnErroNoProtocolo, NewHandler, PrevHandler);
                } while (OnErroProtocoloContato != PrevHandler);
			}
			remove
			{
                ProtocoloEventoCLY2008? OnErroProtocoloContato = _OnErroNoProtocolo;
                ProtocoloEventoCLY2008? PrevHandler;
                do
                {
                    PrevHandler = OnErroProtocoloContato;
                    ProtocoloEventoCLY2008? NewHandler = (ProtocoloEventoCLY2008?)Delegate.Remove(PrevHandler, value);
                    OnErroProtocoloContato = System.Threading.Interlocked.CompareExchange(ref _OnErroNoProtocolo, NewHandler, PrevHandler);
                } while (OnErroProtocoloContato != PrevHandler);
            }
		}

		/// <summary>
		/// Byte 1 is the sign: 20 adds a leading '-', 16 means no sign, and any other value is an
		/// error. Byte 0 must equal 0xF0 and is checked only when the sign byte passed, so each
		/// frame raises at most one error.
		/// </summary>
		private void TrataProtocolo()
		{
			string vStringTratamento = String.Empty;
			bool vBoolOK = true;
			if (this.vVetorDados[1] == 20)
			{
				vStringTratamento = "-";
			}
			else if (this.vVetorDados[1] != 16)
			{
				vBoolOK = false;
				if (this._OnErroNoProtocolo != null)
				{
					this._OnErroNoProtocolo(this, "Erro no byte do sinal!");
				}
			}
			if (vBoolOK && this.vVetorDados[0] != 0xF0)
			{
				vBoolOK = false;
				if (this._OnErroNoProtocolo != null)
				{
					this._OnErroNoProtocolo(this, "CRC está errado: " + String.Format("{0:X}",this.vVetorDados[0]).PadLeft(2,'0'));
				}
			}
			if(vBoolOK)
			{
				// The digits are the hex text of bytes 2 to 4, each padded to two characters, with
				// a point after the first digit. For example, F0 10 01 23 45 gives "0.12345", and
				// a sign byte of 20 gives "-0.12345".
				string vStrTemp = String.Format("{0:X}",this.vVetorDados[2]).PadLeft(2,'0');

                vStringTratamento += vStrTemp[0].ToString() + "." + vStrTemp[1].ToString() +
					String.Format("{0:X}",this.vVetorDados[3]).PadLeft(2,'0') +
					String.Format("{0:X}",this.vVetorDados[4]).PadLeft(2,'0');

				//Validação para confirmar se o peso gerado está correto
				try
				{
					// This is only a parse check using the current culture; the text itself is
					// what gets raised. A byte such as 0x2B puts the letter B in the text, so the
					// conversion fails and OnErroNoProtocolo receives the exception message
					// instead.
					Convert.ToDecimal(vStringTratamento);
				}
				catch(Exception ex)
				{
					vBoolOK = false;
					if (this._OnErroNoProtocolo != null)
					{
						this._OnErroNoProtocolo(this, "Erro na conversão da String em decimal: " + ex.Message);
					}
				}

				if (vBoolOK && this._OnDadosDisponiveis != null)
				{
					this._OnDadosDisponiveis(this, vStringTratamento);
				}
			}
		}
	}
}
