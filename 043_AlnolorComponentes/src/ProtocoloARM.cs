/*
 * Frames and unframes a byte-oriented serial protocol. Outgoing payloads are wrapped as STX,
 * opcode characters, DLE-escaped data, DLE, ETX and a one-byte checksum, and incoming bytes are
 * parsed back by a state machine. TrataDados passes each received byte to the delegate held in
 * maquina. Each state method consumes one byte and replaces maquina with the next state, so a
 * frame split across several calls is still parsed. Raw frame bytes collect in msgRec for the
 * checksum while unescaped payload bytes go to msg, and each finished frame raises
 * OnMensagemProtocoloARMValida or OnErroCheckSum. GeraMensagem reads OpCode and NumBytesOpCode, so
 * both must be set before it is called.
 */
using System;

namespace Alnolor.Componentes
{
	/// <summary>
	/// Descrição resumida de ProtocoloARM.
	/// </summary>
	public class ProtocoloARM
	{
		public ProtocoloARM()
		{
			this.maquina = new FuncaoMaquinaEstado(this.trataProtocolo);
		}

		/// <summary>
		/// countMsgRec counts the payload bytes in msg. countMsg counts every raw frame byte in
		/// msgRec, STX included, and sets how many bytes the checksum covers.
		/// </summary>
		private int countMsgRec = 0;
		private int countMsg = 0;
		private byte[] msgRec = new byte[StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE];
		private string StringOpCode = null;
		private string opCode = null;
		private byte[] msg = new byte[StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE];
		/// <summary>
		/// Number of opcode characters after STX, used both when parsing and when building frames;
		/// it defaults to one.
		/// </summary>
		private int numBytesOpCode = 1;

		/// <summary>
		/// Current parser state, that is, the method that receives the next byte. It starts at
		/// trataProtocolo, and every state assigns its successor.
		/// </summary>
		private FuncaoMaquinaEstado maquina = null;

		public int NumBytesOpCode
		{
			get{return this.numBytesOpCode;}
			set{this.numBytesOpCode = value;}
		}

		private event DadosProntosProtocoloARMEventHandler? _OnMensagemProtocoloARMValida = null;
		public event DadosProntosProtocoloARMEventHandler? OnMensagemProtocoloARMValida
		{
		  add
		  {
			DadosProntosProtocoloARMEventHandler? OnMensagemProtocoloARMValidaContato = _OnMensagemProtocoloARMValida;
			DadosProntosProtocoloARMEventHandler? PrevHandler;
			// Lock-free subscribe: the new list is built from a snapshot and the swap is retried
			// if another thread changed the field in between, so no concurrent subscription is
			// lost.
			do
			{
			  PrevHandler = OnMensagemProtocoloARMValidaContato;
			  DadosProntosProtocoloARMEventHandler? NewHandler = (DadosProntosProtocoloARMEventHandler?)Delegate.Combine(PrevHandler, value);
			  OnMensagemProtocoloARMValidaContato = System.Threading.Interlocked.CompareExchange(ref _OnMensagemProtocoloARMValida, NewHandler, PrevHandler);
			} while (OnMensagemProtocoloARMValidaContato != PrevHandler);
		  }
		  remove
		  {
			DadosProntosProtocoloARMEventHandler? OnMensagemProtocoloARMValidaContato = _OnMensagemProtocoloARMValida;
			DadosProntosProtocoloARMEventHandler? PrevHandler;
			// Same compare-and-swap retry as add, but removing the handler.
			do
			{
			  PrevHandler = OnMensagemProtocoloARMValidaContato;
			  DadosProntosProtocoloARMEventHandler? NewHandler = (DadosProntosProtocoloARMEventHandler?)Delegate.Remove(PrevHandler,value);
			  OnMensagemProtocoloARMValidaContato = System.Threading.Interlocked.CompareExchange(ref _OnMensagemProtocoloARMValida, NewHandler, PrevHandler);
			} while (OnMensagemProtocoloARMValidaContato != PrevHandler);
		  }
		}

		private event ErroCheckSumEventHandler? _OnErroCheckSum = null;
		public event ErroCheckSumEventHandler? OnErroCheckSum
		{
		  add
		  {
			ErroCheckSumEventHandler? OnErroCheckSumContato = _OnErroCheckSum;
			ErroCheckSumEventHandler? PrevHandler;
			do
			{
			  PrevHandler = OnErroCheckSumContato;
			  ErroCheckSumEventHandler? NewHandler = (ErroCheckSumEventHandler?)Delegate.Combine(PrevHandler, value);
			  OnErroCheckSumContato = System.Threading.Interlocked.CompareExchange(ref _OnErroCheckSum, NewHandler, PrevHandler);
			} while (OnErroCheckSumContato != PrevHandler);
		  }
		  remove
		  {
			ErroCheckSumEventHandler? OnErroCheckSumContato = _OnErroCheckSum;
			ErroCheckSumEventHandler? PrevHandler;
			do
			{
			  PrevHandler = OnErroCheckSumContato;
			  ErroCheckSumEventHandler? NewHandler = (ErroCheckSumEventHandler?)Delegate.Remove(PrevHandler,value);
			  OnErroCheckSumContato = System.Threading.Interlocked.CompareExchange(ref _OnErroCheckSum, NewHandler, PrevHandler);
			} while (OnErroCheckSumContato != PrevHandler);
		  }
		}

		private event ErroProtocoloEventHandler? _OnErroProtocolo = null;
		public event ErroProtocoloEventHandler? OnErroProtocolo
		{
		  add
		  {
			ErroProtocoloEventHandler? OnErroProtocoloContato = _OnErroProtocolo;
			ErroProtocoloEventHandler? PrevHandler;
			do
			{
			  PrevHandler = OnErroProtocoloContato;
			  ErroProtocoloEventHandler? NewHandler = (ErroProtocoloEventHandler?)Delegate.Combine(PrevHandler, value);
			  OnErroProtocoloContato = System.Threading.Interlocked.CompareExchange(ref _OnErroProtocolo, NewHandler, PrevHandler);
			} while (OnErroProtocoloContato != PrevHandler);
		  }
		  remove
		  {
			ErroProtocoloEventHandler? OnErroProtocoloContato = _OnErroProtocolo;
			ErroProtocoloEventHandler? PrevHandler;
			do
			{
			  PrevHandler = OnErroProtocoloContato;
			  ErroProtocoloEventHandler? NewHandler = (ErroProtocoloEventHandler?)Delegate.Remove(PrevHandler,value);
			  OnErroProtocoloContato = System.Threading.Interlocked.CompareExchange(ref _OnErroProtocolo, NewHandler, PrevHandler);
			} while (OnErroProtocoloContato != PrevHandler);
		  }
		}

		/// <summary>
		/// Returns how many bytes were consumed before any exception; after a full run this equals
		/// Dados.Length. An exception from a state or from an event subscriber ends the loop,
		/// raises OnErroProtocolo with TipoErro Desconhecido and resets the parser to wait for STX,
		/// so the rest of this call's bytes are dropped.
		/// </summary>
		public int TrataDados(byte[] Dados)
		{
			int contaFaleSom = 0;
			try
			{
				for (int contador = 0; contador < Dados.Length; contador++)
				{
					this.maquina(Dados[contador]);
					contaFaleSom++;
				}
			}
			catch (Exception ex)
			{
				if (this._OnErroProtocolo != null)
				{
					var erroArgs = new ErroProtocoloEventArgs();
					erroArgs.TipoErro = TipoErroProtocolo.Desconhecido;
					erroArgs.ExcecaoGerada = ex;
					this._OnErroProtocolo(this, erroArgs);
				}
				maquina = new FuncaoMaquinaEstado(this.trataProtocolo);
			}

			return contaFaleSom;
		}

		private void trataProtocolo(byte data)
		{
			// Bytes before an STX (2) are ignored. On STX the counters restart, and countMsg
			// starts at 1 because STX occupies msgRec[0] and is part of the checksummed frame.
			if(data == System.Convert.ToByte(((char) 2)))
			{
				this.StringOpCode = string.Empty;
				this.countMsgRec = 0;
				this.countMsg = 1;
				msgRec[0] = data;
				maquina = new FuncaoMaquinaEstado(this.trataOpCode);
			}
		}

		private void trataOpCode(byte data)
		{
			// Opcode bytes are kept as characters and are also stored in msgRec for the checksum,
			// but they are not put in the payload msg. With NumBytesOpCode 2, the second opcode
			// byte switches the parser to trataMsg.
			this.StringOpCode += System.Convert.ToChar(data).ToString();
			if(this.StringOpCode.Length == this.NumBytesOpCode)
				maquina = new FuncaoMaquinaEstado(this.trataMsg);

			this.msgRec[this.countMsg] = data;
			this.countMsg ++;
		}

		private void trataMsg(byte data)
		{
			this.msgRec[this.countMsg] = data;
			this.countMsg ++;
			// A DLE (16) is not payload on its own; the next byte decides whether it was an
			// escaped DLE or the end marker.
			if(data == System.Convert.ToByte(((char) 16)))
			{
				maquina = new FuncaoMaquinaEstado(this.EndOfMsgTestEscapeChar);
			}
			else
			{
				this.msg[this.countMsgRec] = data;
				this.countMsgRec++;
			}
		}

		private void EndOfMsgTestEscapeChar(byte data)
		{
			// After a DLE, a second DLE becomes one literal 16 in the payload, and ETX (3) means
			// the checksum byte comes next. Any other byte abandons the frame without an event,
			// and that byte is not rechecked as a possible STX.
			this.msgRec[this.countMsg] = data;
			this.countMsg ++;
			if(data == System.Convert.ToByte(((char) 16)))
			{
				this.msg[this.countMsgRec] = data;
				this.countMsgRec++;
				maquina = new FuncaoMaquinaEstado(this.trataMsg);
			}
			else if(data == System.Convert.ToByte(((char) 3)))
			{
				maquina = new FuncaoMaquinaEstado(this.VerificaCRCEnd);
			}
			else
			{
				maquina = new FuncaoMaquinaEstado(this.trataProtocolo);
			}
		}

		private void VerificaCRCEnd(byte data)
		{
			// The checksum covers every raw byte from STX through ETX, escape bytes included, and
			// is compared with the byte after ETX. In both outcomes the parser then returns to
			// waiting for STX.
			byte c = FuncoesCalculo.CalculaCheckSum(msgRec, countMsg);
			if(c == data)
			{
				if(this._OnMensagemProtocoloARMValida != null)
				{
					var dadosProntos = new DadosProtocoloARM();
					// The payload is copied out so the subscriber keeps its own bytes after msg is
					// reused for the next frame.
					var list = new byte[this.countMsgRec];
					Buffer.BlockCopy(msg, 0, list, 0, this.countMsgRec);
					dadosProntos.DadoPronto = list;
					dadosProntos.QtdBytes = list.Length;
					dadosProntos.Opcode = StringOpCode;
					this._OnMensagemProtocoloARMValida(this, dadosProntos);
				}
			}
			else
			{
				if(this._OnErroCheckSum != null)
				{
					var erroCheckSum = new ErroCheckSumEventArgs();
					// Unlike the valid case, the shared msg buffer itself is passed here. Only its
					// first QtdBytes bytes belong to this frame, and later frames overwrite it.
					erroCheckSum.DadoPronto = msg;
					erroCheckSum.QtdBytes = this.countMsgRec;
					erroCheckSum.Opcode = this.StringOpCode;
					this._OnErroCheckSum(this, erroCheckSum);
				}
			}

			maquina = new FuncaoMaquinaEstado(this.trataProtocolo);
		}

		public int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
		{
			/*
			 * Monta os dados do frame
			 * STX,OP,DADOS,DLE,ETX,CHECKSUM
			 * */
			int contador;
			// Retorno is this whole buffer; only the first contador bytes returned make up the
			// frame.
			byte[] listINIFRAME = new byte[StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE];

			contador = 0;
			listINIFRAME[contador] = System.Convert.ToByte(((char) 2));
			contador++;

			for(int contadorOpCode = 0; contadorOpCode < NumBytesOpCode; contadorOpCode++)
			{
				// Each opcode char is truncated to a byte. OpCode must hold at least
				// NumBytesOpCode characters, or indexing throws.
				listINIFRAME[contador] = (byte)this.OpCode[contadorOpCode];
				contador++;
			}

			for (int contadorMensagem = 0; contadorMensagem < Mensagem.Length; contadorMensagem++)
			{
				// Payload DLE bytes are doubled so that EndOfMsgTestEscapeChar reads them back as
				// data. For example, payload 41 10 is written as 41 10 10, and the frame then ends
				// with 10 03 and the checksum.
				if(Mensagem[contadorMensagem] == System.Convert.ToByte(((char) 16)))
				{
					listINIFRAME[contador] = System.Convert.ToByte(((char) 16));
					contador++;
				}
				listINIFRAME[contador] = Mensagem[contadorMensagem];
				contador++;
			}

			listINIFRAME[contador] = System.Convert.ToByte(((char) 16));
			contador++;
			listINIFRAME[contador] = System.Convert.ToByte(((char) 3));
			contador++;

			// The checksum covers the same span the receiver checks, STX through ETX.
			byte c = FuncoesCalculo.CalculaCheckSum(listINIFRAME, contador);
			listINIFRAME[contador] = c;
			contador++;
			

			Retorno = listINIFRAME;

			return contador;
		}

		public string OpCode
		{
		  get
		  {
			return this.opCode;
		  }
		  set
		  {
			this.opCode = value;
		  }
		}

	}
}
