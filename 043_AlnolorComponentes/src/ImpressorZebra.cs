/*
 * Parses a Zebra label printer's status reply one byte at a time through a chain of handler
 * methods, each storing the next handler in maquina, then raises events from the decoded flags. A
 * reply is read as three STX...ETX frames, each followed by CR LF: the first frame's body goes
 * into buffer1, the second's into buffer2, and the third carries six bytes that are skipped. After
 * the last line feed the buffers are decoded into EstadosDoImpressor and either OnProntoParaEnviar
 * or OnErroNoEstado fires. Any unexpected byte or an overflowing frame raises OnErroProtocolo
 * instead. Both outcomes reset the parser to wait for the next STX.
 */
using System;
using System.IO.Ports;

namespace Alnolor.Componentes
{
	/// <summary>
	/// Uma impressora de etiqueta zebra
	/// </summary>
	public class ImpressorZebra : Protocolo
	{
		public static readonly string CheckStatus = @"~HQES";

		/// <summary>
		/// Estado atual do impressor
		/// </summary>
		public EstadoDoImpressor EstadosDoImpressor;

		/// <summary>
		/// Evento disparado quando ocorre um erro de protocolo 
		/// </summary>
		public event ErroProtocoloEventHandler OnErroProtocolo;

		/// <summary>
		/// Evento disparado quando o estado do impressor gera um objeto EstadosDoImpressor
		/// e todas as propriedades indicam que o humor do impressor é positivo e aceita 
		/// novos comandos. Indicando que ele está pronto para receber impressões
		/// </summary>
		public event EventHandler OnProntoParaEnviar;

		/// <summary>
		/// Evento disparado no momento em que existe pelo menos uma propriedade do objeto EstadosDoImpressor
		/// com valor indicando que ocorreu um revés na linha temporal das possibilidades.
		/// </summary>
		public event ErroEstadoImpressorEventHandler OnErroNoEstado;

		/// <summary>
		/// Write positions into buffer1 and buffer2; each equals the number of body bytes collected
		/// so far in its frame.
		/// </summary>
		int buffer1_iterador = 0;
		int buffer2_iterador = 0;
		/// <summary>
		/// Hold the bodies of the first and second frames, 32 bytes each, so a longer frame body is
		/// rejected.
		/// </summary>
		Byte[] buffer1 = new Byte[32];
		Byte[] buffer2 = new Byte[32];

		public ImpressorZebra()
		{
			// Parsing starts by waiting for the first STX.
			maquina = LerCabecalhoStatus;
		}

		void LerCabecalhoStatus(Byte d)
		{
			// Bytes before STX (0x02) are dropped without error, so the parser can resynchronise
			// on noise; this is the only state that ignores unexpected input.
			if (d == 0x02)
			{
				maquina = LerCabecalhoStatus2;
			}
		}
		void LerCabecalhoStatus2(Byte d)
		{
			// ETX (0x03) ends the first frame body and is not stored.
			if (d == 0x03)
			{
				maquina = LerCabecalho2_0;
			}
			else
			{
				// buffer1_iterador above 31 means all 32 slots are filled, so a 33rd body byte
				// becomes a protocol error rather than an out-of-range write.
				if (buffer1_iterador > buffer1.Length - 1) { TratarEventoOnErroProtocolo(null); return; }
				buffer1[buffer1_iterador] = d;
				buffer1_iterador++;
			}
		}
		void LerCabecalho2_0(Byte d)
		{
			// The frame must be followed by CR (0x0D) then LF (0x0A); anything else discards the
			// whole reply.
			if (d == 0x0D)
			{
				maquina = LerCabecalho2_1;
			}
			else
			{
				//Ocorreu um erro na leitura do buffer, resetar variáveis e ler novo byte
				TratarEventoOnErroProtocolo(null);
				return;
			}
		}
		void LerCabecalho2_1(Byte d)
		{
			if (d == 0x0A)
			{
				maquina = LerCabecalhoStatusContinuacao;
			}
			else
			{
				//Ocorreu um erro na leitura do buffer, resetar variáveis e ler novo byte
				TratarEventoOnErroProtocolo(null);
				return;
			}
		}
		void LerCabecalhoStatusContinuacao(Byte d)
		{
			// The second frame must start right after the line feed; unlike the very first STX, no
			// leading bytes are skipped here.
			if (d == 0x02)
			{
				maquina = LerCabecalhoStatus2Continuacao;
			}
			else
			{
				TratarEventoOnErroProtocolo(null);
				return;
			}
		}
		void LerCabecalhoStatus2Continuacao(Byte d)
		{
			if (d == 0x03)
			{
				maquina = LerCabecalho2Continuacao_0;
			}
			else
			{
				// Same 32-byte limit as buffer1.
				if (buffer2_iterador > buffer2.Length - 1) { TratarEventoOnErroProtocolo(null); return; }
				buffer2[buffer2_iterador] = d;
				buffer2_iterador++;
			}
		}
		void LerCabecalho2Continuacao_0(Byte d)
		{
			if (d == 0x0D)
			{
				maquina = LerCabecalho2Continuacao_1;
			}
			else
			{
				//Ocorreu um erro na leitura do buffer, resetar variáveis e ler novo byte
				TratarEventoOnErroProtocolo(null);
				return;
			}
		}
		void LerCabecalho2Continuacao_1(Byte d)
		{
			if (d == 0x0A)
			{
				maquina = LerHeaderDoFeito;
			}
			else
			{
				TratarEventoOnErroProtocolo(null);
				return;
			}
		}
		void LerHeaderDoFeito(Byte d)
		{
			if (d == 0x02)
			{
				// The counter is zeroed on entering the third frame, since LimparDadosProtocolo
				// does not reset it.
				cont_header_do_feito = 0;
				maquina = LerHeaderDoFeito_Read;
			}
			else
			{
				TratarEventoOnErroProtocolo(null);
				return;
			}
		}

		int cont_header_do_feito = 0;
		void LerHeaderDoFeito_Read(Byte d)
		{
			// Every byte counts here whatever its value, including 0x03; the sixth byte is
			// consumed before moving on, so the body is exactly six bytes and the next byte must
			// be ETX.
			cont_header_do_feito++;
			if (cont_header_do_feito == 6)
			{
				maquina = LerHeaderDoFeito2;
			}
		}
		void LerHeaderDoFeito2(Byte d)
		{
			if (d == 0x03)
			{
				maquina = LerProximoCaracter2_0;
			}
			else
			{
				TratarEventoOnErroProtocolo(null);
				return;
			}
		}
		void LerProximoCaracter2_0(Byte d)
		{
			if (d == 0x0D)
			{
				maquina = LerProximoCaracter2_1;
			}
			else
			{
				TratarEventoOnErroProtocolo(null);
				return;
			}
		}
		void LerProximoCaracter2_1(Byte d)
		{
			if (d == 0x0A)
			{
				// The final line feed completes the reply; decoding happens at once rather than in
				// a further state.
				LerInformacoesDeStatus();
			}
			else
			{
				TratarEventoOnErroProtocolo(null);
				return;
			}
		}
		void LerInformacoesDeStatus()
		{
			// Both frame bodies must hold at least 31 bytes before any flag is read.
			if (buffer1_iterador < 31 || buffer2_iterador < 31)
			{
				TratarEventoOnErroProtocolo(null);
				return;
			}

			                                                                           // Each flag is true unless the ASCII character at
			                                                                           // its position is '0'; for example buffer1[4] == '1'
			                                                                           // gives PaperOut = true, and any other non-'0'
			                                                                           // character also counts as true. PaperOut through
			                                                                           // UnderTemp come from the first frame, HeadUP and
			                                                                           // RibbonOut from the second.
			                                                                           EstadosDoImpressor.PaperOut = (Convert.ToChar(buffer1[4]) == '0' ? false : true);
			                                                                        EstadosDoImpressor.PrinterPaused = (Convert.ToChar(buffer1[6]) == '0' ? false : true);
			                                                                        EstadosDoImpressor.BusyPrinting = (Convert.ToChar(buffer1[17]) == '0' ? false : true);
			                                                                        EstadosDoImpressor.BadRam = (Convert.ToChar(buffer1[27]) == '0' ? false : true);
			                                                                        EstadosDoImpressor.OverTemp = (Convert.ToChar(buffer1[29]) == '0' ? false : true);
			                                                                        EstadosDoImpressor.UnderTemp = (Convert.ToChar(buffer1[31]) == '0' ? false : true);

			                                                                      EstadosDoImpressor.HeadUP = (Convert.ToChar(buffer2[6]) == '0' ? false : true);
			                                                                    EstadosDoImpressor.RibbonOut = (Convert.ToChar(buffer2[8]) == '0' ? false : true);

			// Resetting before raising events leaves the parser waiting for a new STX whatever the
			// handlers do, including throwing.
			LimparDadosProtocolo();

			// PrinterReady picks which of the two events fires, so a successful reply raises only
			// one of them, and only if it has subscribers.
			if (EstadosDoImpressor.PrinterReady())
			{
				if (OnProntoParaEnviar != null)
				{
					OnProntoParaEnviar.Invoke(this, new EventArgs());
				}
			}
			else
			{
				if (OnErroNoEstado != null)
				{
					OnErroNoEstado.Invoke(this, EstadosDoImpressor);
				}
			}
		}
		void LimparDadosProtocolo()
		{
			// Only the state and write positions are reset; old bytes stay in the buffers until
			// the next frame overwrites them.
			maquina = LerCabecalhoStatus;
			buffer1_iterador = 0;
			buffer2_iterador = 0;
		}
		void TratarEventoOnErroProtocolo(Exception ex)
		{
			// Resets first so the next byte is read as the start of a new reply; every call shown
			// here passes null, so ExcecaoGerada ends up null.
			LimparDadosProtocolo();
			if (OnErroProtocolo != null)
			{
				ErroProtocoloEventArgs e = new ErroProtocoloEventArgs();
				// Errors raised here are always reported as Desconhecido, with no finer kind.
				e.TipoErro = TipoErroProtocolo.Desconhecido;
				e.ExcecaoGerada = ex;
				OnErroProtocolo.Invoke(this, e);
			}
		}

		/// <summary>
		/// Gera, mas não envia uma etiqueta de teste
		/// </summary>
		/// <returns></returns>
		public static string EtiquetaTeste()
		{
			// Each command line gets nine leading spaces and a CR LF pair, except the final ^XA,
			// which has no line ending; each ^XA ... ^XZ pair delimits one ZPL label format.
			return
			("         ^XA" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^LH0,22" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^XA ^LH0,22 ^A0N,12,11" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^FO42,0 ^BY1.5" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^BC N,41,N,N ^FD123456789012^FS" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^LH0,79" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^FT23,15" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^BCN,46,N,N,N" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^FDTB-1278^FS" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^XZ" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^XA" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^XA ^LH0,22 ^A0N,20,20" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^FT42,21" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^AS" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^FDTeste^FS" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^XZ" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^XA" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^XA ^LH0,22 ^A0N,12,11" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^XZ" + Convert.ToChar(0x0D) + Convert.ToChar(0x0A) +
			"         ^XA");
		}
	}
}
