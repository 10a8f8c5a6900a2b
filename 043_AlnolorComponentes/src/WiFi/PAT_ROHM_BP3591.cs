using System;


namespace Alnolor.Componentes.WiFi
{
	/// <summary>
	/// Frames messages between 0x2A and 0x0D. In text mode the payload travels as hex characters.
	/// In binary mode it travels as raw bytes, and on receive a 0x1B escapes a following 0x0D or
	/// 0x2A.
	/// </summary>
	public class PAT_ROHM_BP3591 : Protocolo
	{
		// Evento
		private DadosProtocoloEventHandler resultadoProtocolo;

		// Atributo
		private bool modoBinario; // indica se envia a mensagem em modo binario ou texto ( Default = false )
		private byte byteAnterior;


		#region Construtor

		//----------------------
		public PAT_ROHM_BP3591()
		//----------------------
		{
			// Starts by waiting for the 0x2A start byte. Binary mode is off by default.
			maquina = MaquinaF1;
			bytesMsgRec = 0;
		}

		#endregion

		#region Propriedades

		//-------------------------------------------
		public event DadosProtocoloEventHandler OnResultadoProtocolo
		//-------------------------------------------
		{
			add { resultadoProtocolo += value; }
			remove { resultadoProtocolo -= value; }
		}

		//-----------------------
		public bool ModoDeTransmissaoBinario
		//-----------------------
		{
		  get { return modoBinario; }
		  set { modoBinario = value; }
		}
		#endregion

		#region Métodos

		//----------------------------------------------------------
		public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
		//----------------------------------------------------------
		{
			if (ModoDeTransmissaoBinario == true)
			{
				// The frame is start byte, payload and end byte, so its length is the payload
				// length plus 2.
				Retorno = new byte[Mensagem.Length + 2];
				Retorno[0] = 0x2A;

				// Mensagem
				Buffer.BlockCopy(Mensagem, 0, Retorno, 1, Mensagem.Length);
			}
			else  // Envio em modo texto
			{
				// Two hex characters per byte plus start and end, so 3 bytes give an 8-byte frame.
				// This sizing needs the hex string to have no separators.
				Retorno = new byte[(Mensagem.Length * 2) + 2];
				Retorno[0] = 0x2A;

				// Mensagem
				// Converte a mensagem de byte[] para string hexadecimal
				string MensagemHex = Metodos.ConvertByteListToHexadecimal(Mensagem, false);

				for (int i = 0; i < MensagemHex.Length; i++)
				{
					Retorno[i + 1] = (byte)MensagemHex[i];
				}
			}

			// Para finalizar envia o final, 0x0D
			Retorno[Retorno.Length - 1] = (byte)0x0D;
			// Returns the full frame length, including the start and end bytes.
			return Retorno.Length;
		}

		// ------------------
		private void MaquinaF( byte d )
		// ------------------
		{
			// In text mode every byte up to 0x0D is kept as received. The event therefore carries
			// hex characters, not decoded bytes, and a 0x2A here is stored as data.
			if ( !ModoDeTransmissaoBinario )
			{
				// O byte 0x0D finaliza a mensagem
				if ( d != ( byte )0x0D )
				{
					AdicionaByte( d );
				}
				else FazTratamentoDadoRecebido();
			}
			else // ModoDeTransmissaoBinario == true
			{
				// como o byte 0x0D pode ser valido no modo de transmissão binário, tera um tratamento 
				// para bloquear a interpretação inválida , isto é, verificar o anterior a ele para 
				// validar o final da sequencia ou se é no meio
				// da mensagem (dado do pacote) ou não.

				if ( d == 0x0D ) // último byte da seqüência...
				{
					// Se o anterior era o byte de escape 0x1B devemos desconsiderar esse meu byte atual, e incluí-lo como dado útil
					if ( byteAnterior == 0x1B ) // isto é, byte anterior... (escape sequence)
					{
						// The escape byte is already in the buffer, and overwriting it leaves only
						// the data byte, so 1B 0D stores a single 0D.
						msgRec[ bytesMsgRec - 1 ] = d;
					}
					else // é byte do final da mensagem, não é byte de dado...
					{
						// faz o tratamento e dispara o evento OnResultadoProtocolo
						FazTratamentoDadoRecebido();
					}
				}
				else if ( d == 0x2A ) // início de mensagem, ou byte de dado...
				{
					// verificar se o byte anterior é uma escape_sequence...
					if ( byteAnterior == 0x1B ) // isto é, byte anterior.. (escape sequence)
					{
						// se o anterior era escape, o byte atual substitui o anterior
						msgRec[ bytesMsgRec - 1 ] = d;
					}
					else if ( !AdicionaByte( d ) )
						return;
				} 
				else if ( !AdicionaByte( d ) ) // qualquer outro Byte na seqüência...
					return;

				// After an escaped byte this becomes 0x0D or 0x2A, so that byte cannot escape the
				// next one. A 0x1B before any other byte stays in the data. Skipped when
				// AdicionaByte fails, because the reset has already cleared it.
				byteAnterior = d;
			}
	
		}

		// ------------------
		private bool AdicionaByte( byte d )
		// ------------------
		{
			// Mensagem maior que o buffer de recepção: descarta e aguarda novo início
			if ( bytesMsgRec < 0 || bytesMsgRec >= msgRec.Length )
			{
				// The partial frame is dropped and the machine returns to MaquinaF1, so the rest
				// of the frame is ignored until the next 0x2A.
				MaquinaFuncao();
				return false;
			}
			msgRec[ bytesMsgRec++ ] = d;
			return true;
		}

		//-------------------------------------
		public virtual void FazTratamentoDadoRecebido()
		//-------------------------------------
		{
			// A frame with no payload (0x2A directly followed by 0x0D) raises no event and only
			// resets.
			if (bytesMsgRec > 0)
			{
				DadosProtocoloEventArgs dadosprotocolo = default(DadosProtocoloEventArgs);
				// Copied out so handlers keep the data after msgRec is reused for the next frame.
				dadosprotocolo.Dado = new byte[bytesMsgRec];
				Buffer.BlockCopy(msgRec, 0, dadosprotocolo.Dado, 0, bytesMsgRec);
				dadosprotocolo.QtdBytes = bytesMsgRec;
				MaquinaFuncao(dadosprotocolo);
			}
			else MaquinaFuncao();
		}

		//-------------------------------------------------------
		private void MaquinaFuncao(DadosProtocoloEventArgs dadosprotocolo)
		//-------------------------------------------------------
		{
			if (resultadoProtocolo != null)
			{
				// Handlers run before the reset below, so the buffer and count still hold this
				// frame while they run.
				resultadoProtocolo(this, dadosprotocolo);
			}

			MaquinaFuncao();
		}

		//---------------------
		private void MaquinaFuncao()
		//---------------------
		{
			maquina = MaquinaF1;
			bytesMsgRec = 0;
			// Clearing byteAnterior keeps a trailing 0x1B from escaping the first byte of the next
			// frame.
			byteAnterior = 0x00;
		}

		// ------------------
		private void MaquinaF1( byte d )
		// ------------------
		{
			// Bytes before 0x2A are discarded, and the 0x2A itself is not stored.
			if ( d == (byte)  0x2A ) maquina = MaquinaF;
		}

		#endregion
	}
}
