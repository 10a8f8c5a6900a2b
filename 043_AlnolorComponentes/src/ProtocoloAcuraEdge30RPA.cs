/*
 * Parses an ASCII reader stream one byte at a time with the state machine held in the inherited
 * maquina field. A line whose first six bytes are the letters S I N I A V raises OnLeituraPronta
 * as a KeepAlive event. For other lines, bytes are skipped up to a colon, and the next three bytes
 * are compared with a fixed marker. When they match, the rest of the line up to CR LF is split on
 * spaces into tag fields and raised as a TAG event. The inherited msgRec and bytesMsgRec hold the
 * bytes of the current stage and are cleared between stages.
 */
using System;

namespace Alnolor.Componentes
{
	/// <summary>
	/// Descrição resumida de ProtocoloAcuraEdge30RPA.
	/// </summary>
	public class ProtocoloAcuraEdge30RPA: Protocolo
	{
		public ProtocoloAcuraEdge30RPA()
		{
			this.maquina = new FuncaoMaquinaEstado(this.Start);
		}

		private event AntenaRFEventHandler? _OnLeituraPronta = null;
		public event AntenaRFEventHandler? OnLeituraPronta
		{
		  add
		  {
			AntenaRFEventHandler? OnLeituraPrContato = _OnLeituraPronta;
			AntenaRFEventHandler? PrevHandler;
			do
			{
			  PrevHandler = OnLeituraPrContato;
			  AntenaRFEventHandler? NewHandler = (AntenaRFEventHandler?)Delegate.Combine(PrevHandler, value);
			  OnLeituraPrContato = System.Threading.Interlocked.CompareExchange(ref _OnLeituraPronta, NewHandler, PrevHandler);
			} while (OnLeituraPrContato != PrevHandler);
		  }
		  remove
		  {
			AntenaRFEventHandler? OnLeituraPrContato = _OnLeituraPronta;
			AntenaRFEventHandler? PrevHandler;
			do
			{
			  PrevHandler = OnLeituraPrContato;
			  AntenaRFEventHandler? NewHandler = (AntenaRFEventHandler?)Delegate.Remove(PrevHandler,value);
			  OnLeituraPrContato = System.Threading.Interlocked.CompareExchange(ref _OnLeituraPronta, NewHandler, PrevHandler);
			} while (OnLeituraPrContato != PrevHandler);
		  }
		}
		
		private void Start(byte d)
		{
			// The first byte of a line decides between the keep-alive word and the colon search
			// that leads to data.
			if(d == System.Convert.ToByte('S'))
				this.maquina = new FuncaoMaquinaEstado(this.ReadingI);
			else
				this.maquina = new FuncaoMaquinaEstado(this.SearchForKeepAlive);

		}

		private void ReadingI(byte d)
		{
			// A mismatch returns to Start, which treats the next byte as the first byte of a line;
			// the mismatching byte itself is not rechecked.
			if(d == System.Convert.ToByte('I'))
				this.maquina = new FuncaoMaquinaEstado(this.ReadingN);
			else
				this.maquina = new FuncaoMaquinaEstado(this.Start);
		}

		private void ReadingN(byte d)
		{
			if(d == System.Convert.ToByte('N'))
				this.maquina = new FuncaoMaquinaEstado(this.ReadingSecondI);
			else
				this.maquina = new FuncaoMaquinaEstado(this.Start);
		}

		private void ReadingSecondI(byte d)
		{
			if(d == System.Convert.ToByte('I'))
				this.maquina = new FuncaoMaquinaEstado(this.ReadingA);
			else
				this.maquina = new FuncaoMaquinaEstado(this.Start);
		}

		private void ReadingA(byte d)
		{
			if(d == System.Convert.ToByte('A'))
				this.maquina = new FuncaoMaquinaEstado(this.ReadingV);
			else
				this.maquina = new FuncaoMaquinaEstado(this.Start);
		}

		private void ReadingV(byte d)
		{
			// The state returns to Start whether or not V matched, so the keep-alive event fires
			// once for each complete six-letter sequence.
			this.maquina = new FuncaoMaquinaEstado(this.Start);
			if(d == System.Convert.ToByte('V'))
				this.FazTratamentoKeepAlive();
		}

		private void FazTratamentoKeepAlive()
		{
			AntenaRFEventHandler? handler = this._OnLeituraPronta;
			if(handler != null)
			{
				AntenaRFEventArgs args = default(AntenaRFEventArgs);
				args.Evento = EnumEventoOcorridoLeitor.KeepAlive;
				handler(this, args);
			}
		}

		private void SearchForKeepAlive(byte d)
		{
			// Skips bytes up to a colon. A line feed (10) returns to Start so that the next line
			// is judged from its first byte.
			if(d == System.Convert.ToByte(':'))
				this.maquina = new FuncaoMaquinaEstado(this.SearchForEndOfFrame);
			else if(d == System.Convert.ToByte(((char) 10)))
				this.maquina = new FuncaoMaquinaEstado(this.Start);
		}

		private void SearchForEndOfFrame(byte d)
		{
			this.msgRec[this.bytesMsgRec] = d;
			this.bytesMsgRec ++;
			
			// After the colon, exactly three bytes are collected and compared, as ASCII text, with
			// the string Criptografia.de returns for the given table. A mismatch goes back to the
			// colon search. The buffer is cleared in both cases, so the marker never becomes part
			// of the reported data.
			if(this.bytesMsgRec == 3)
			{
				if(System.Text.Encoding.ASCII.GetString(this.msgRec, 0, this.bytesMsgRec) == Criptografia.de(new byte[]{252, 188}))
					this.maquina = new FuncaoMaquinaEstado(this.SearchForEndOfLine);
				else
					this.maquina = new FuncaoMaquinaEstado(this.SearchForKeepAlive);

				this.LimpaMsgRec();
			}
		}

		public virtual void FazTratamentoDadoRecebido()
		{
			// Needs a subscriber and at least one stored byte. The line is trimmed and split on
			// single spaces, and a line with fewer than five parts raises nothing.
			if(this._OnLeituraPronta != null && this.bytesMsgRec > 0)
			{
				AntenaRFEventArgs args = default(AntenaRFEventArgs);
				args.DadoLido = System.Text.Encoding.ASCII.GetString(this.msgRec, 0, this.bytesMsgRec);
				string[] s = args.DadoLido.Trim().Split(' ');
				if(s.Length > 4)
				{
					args.EPCID = s[0];
					args.EPCID = args.EPCID.Substring(1, args.EPCID.Length - 1);

					// An EPCID longer than 13 characters is reported as GEN2 with only EPCID
					// filled. Otherwise the tag is PA, and R96, AES128, RSSI and the antenna come
					// from parts 1 to 4, each text field losing its first character.
					if(args.EPCID.Length > 13)
						args.TipoTAG = EnumTipoTAG.GEN2;
					else
					{
						args.TipoTAG = EnumTipoTAG.PA;
						args.R96 = s[1];
						args.R96 = args.R96.Substring(1, args.R96.Length - 1);
						args.AES128 = s[2];
						args.AES128 = args.AES128.Substring(1, args.AES128.Length - 1);
						// RSSI is read with the invariant culture, the antenna with the current
						// culture; both throw on non-numeric text.
						args.RSSI = System.Convert.ToDecimal(s[3], System.Globalization.CultureInfo.InvariantCulture);
						args.IdAntena = Convert.ToInt32(s[4]);
					}

					args.Evento = EnumEventoOcorridoLeitor.TAG;

					this._OnLeituraPronta?.Invoke(this, args);
				}
			}
		}

		/// <summary>
		/// Every byte up to the carriage return is stored; a line longer than msgRec is dropped
		/// and the parser starts over.
		/// </summary>
		private void SearchForEndOfLine(byte d)
		{
			if(d == System.Convert.ToByte(((char) 13)))
				this.maquina = new FuncaoMaquinaEstado(this.SearchForRetorno);
			else if(this.bytesMsgRec < this.msgRec.Length)
			{
				this.msgRec[this.bytesMsgRec] = d;
				this.bytesMsgRec ++;
			}
			else
			{
				this.maquina = new FuncaoMaquinaEstado(this.Start);
				this.LimpaMsgRec();
			}
		}

		private void SearchForRetorno(byte d)
		{
			// The line is reported only when CR is followed by LF; any other byte discards it.
			// Both paths clear msgRec and restart at Start.
			if(d == System.Convert.ToByte(((char) 10)))
				FazTratamentoDadoRecebido();
			this.maquina = new FuncaoMaquinaEstado(this.Start);

			this.LimpaMsgRec();
		}

		private void LimpaMsgRec()
		{
			for(int c = 0;c < this.msgRec.Length; c++)
				this.msgRec[c] = 0;
			
			this.bytesMsgRec = 0;
		}


	}
}
