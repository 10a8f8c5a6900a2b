/*
 * Drives a scale over a polled command queue and publishes each weight parsed by
 * ProtocoloMTSICS_ESPECIAL. While reading is on, the 200 ms timer sends one queued command per
 * tick. When nothing is queued, it sends "COMANDO_LEITURA_PESO". When reading is off, commands go
 * to the port at once. Incoming bytes reach the protocol through TrataOnLeiturasProntas, and the
 * protocol's OnDadosProntos stores the weight and raises OnPesoPronto. The queue, the flag and the
 * timer here are used without a lock.
 */
namespace Alnolor.Componentes
{
	using System;
	using System.Collections.Generic;
	using System.Timers;

	/// <summary>
	/// Summary description for MTSICS_ESPECIAL.
	/// </summary>
	public class MTSICS_ESPECIAL : Periferico
	{
		#region Variaveis

		/// <summary>
		/// This is the same object that is assigned to ProtocoloComunicacao, and it is kept typed
		/// so that its specific events can be attached.
		/// </summary>
		private ProtocoloMTSICS_ESPECIAL ProtocoloMTSICS_ESPECIAL;
		private Timer timerProcessaComandos;
		/// <summary>
		/// This flag decides two things: whether EnviaComando queues or sends, and whether the
		/// timer is re-enabled after each tick.
		/// </summary>
		private bool emProcessoDeLeitura;
		/// <summary>
		/// Holds the latest parsed weight until UltimoPeso hands it over and resets it.
		/// </summary>
		private DadosDePesagemGenerico ultimoPeso;

		/// <summary>
		/// This is a FIFO list: commands are added at the end and taken from index 0.
		/// </summary>
		private List<string> filaDeComandos = new List<string>();
		#endregion

		#region Construtor

		public MTSICS_ESPECIAL()
		{
			// The raw-data handler is attached first, and TrataOnLeiturasProntas skips data until
			// ProtocoloComunicacao is set on the next lines.
			this.AssociaFuncaoAoEventoOnDadosProntos(TrataOnLeiturasProntas);
			this.ProtocoloMTSICS_ESPECIAL = new ProtocoloMTSICS_ESPECIAL();
			this.ProtocoloComunicacao = this.ProtocoloMTSICS_ESPECIAL;
			this.ProtocoloMTSICS_ESPECIAL.OnDadosProntos += new ProtocoloMTSICS_ESPECIAL.DadosProntosMTSICS_ESPECIALEventHandler(ProtocoloMTSICS_OnDadosProntos);
			this.ProtocoloMTSICS_ESPECIAL.OnErroCKS += new EventHandler(ProtocoloMTSICS_OnErroCKS);
			this.ProtocoloMTSICS_ESPECIAL.OnErroProtocolo += new EventHandler(ProcolocoloMTSICS_OnErroProtocolo);

			// The interval is 200 ms, so while reading is on, commands go out no more often than
			// once per tick.
			timerProcessaComandos = new Timer{Interval = 200};
			timerProcessaComandos.Elapsed += TimerProcessaComandosOnElapsed;
		}

		#endregion

		#region Public methods
		public void IniciaLeitura()
		{
			// The flag is set before the timer starts, so the first tick queues and sends the
			// weight command instead of sending it directly.
			emProcessoDeLeitura = true;
			timerProcessaComandos.Start();
		}

		public void ParaLeitura()
		{
			// The flag is cleared as well, so a tick already running leaves the timer disabled in
			// its finally block.
			emProcessoDeLeitura = false;
			timerProcessaComandos.Stop();
		}

		#endregion

		#region Eventos dos protocolos e leitura

		private void ProcolocoloMTSICS_OnErroProtocolo(object sender, EventArgs e)
		{
			if (OnErroProtocolo != null)
			{
				ErroProtocoloEventArgs InfoErroProtocolo = new ErroProtocoloEventArgs();
				InfoErroProtocolo.TipoErro = TipoErroProtocolo.Desconhecido;
				OnErroProtocolo(this, InfoErroProtocolo);
			}
		}

		private void ProtocoloMTSICS_OnErroCKS(object sender, EventArgs e)
		{
			if (OnErroProtocolo != null)
			{
				ErroProtocoloEventArgs InfoErroProtocolo = new ErroProtocoloEventArgs();
				InfoErroProtocolo.TipoErro = TipoErroProtocolo.CKS;
				OnErroProtocolo(this, InfoErroProtocolo);
			}
		}

		private void ProtocoloMTSICS_OnDadosProntos(object sender, DadosDePesagemGenerico e)
		{
			// The weight is stored before subscribers run, so a handler calling UltimoPeso sees
			// this value.
			ultimoPeso = e;
			OnPesoPronto?.Invoke(this, e);
		}
		#endregion

		private void TimerProcessaComandosOnElapsed(object sender, ElapsedEventArgs e)
		{
			// The timer is disabled while the tick runs so that ticks do not overlap. The finally
			// block re-enables it while reading is on, even if sending throws.
			timerProcessaComandos.Enabled = false;

			try
			{
				// A pending command takes this tick, and the weight request waits for the next
				// empty tick. For example, with two commands queued, the weight command goes out
				// on the third tick.
				if (filaDeComandos.Count > 0)
				{
					ProcessaComandoDaFila();
					return;
				}

				// If reading is on, the weight command is queued and the next line sends it
				// at once.
				ObtemPesoBalanca();
				ProcessaComandoDaFila();
			}
			finally
			{
				timerProcessaComandos.Enabled = emProcessoDeLeitura;
			}
		}

		private void ObtemPesoBalanca()
		{
			// While reading is on this only queues the text, and the tick sends it. When reading
			// is off it goes straight to the port.
			EnviaComando("COMANDO_LEITURA_PESO");
		}

		private void EnviaComando(string comando)
		{
			if (emProcessoDeLeitura)
			{
				AdicionaComandoNaFila(comando);
				return;
			}

			EnviaComandoPorta(comando);
		}

		private void AdicionaComandoNaFila(string comando)
		{
			filaDeComandos.Add(comando);
		}

		private void ProcessaComandoDaFila()
		{
			// The queue is FIFO. If it is empty, nothing is sent.
			if (filaDeComandos.Count == 0)
			{
				return;
			}
			// The oldest command is taken and removed before sending, so a send that throws does
			// not leave it at the head of the list to be repeated.
			string comando = filaDeComandos[0];
			filaDeComandos.RemoveAt(0);
			EnviaComandoPorta(comando);
		}

		private void EnviaComandoPorta(string comando)
		{
			byte[] bytesMensagem = Metodos.ConvertStringToByteList(comando);
			// The text becomes bytes through Metodos.ConvertStringToByteList and goes to the base
			// sender with the fixed arguments false and 1024.
			EnviaMensagemPeriferico(bytesMensagem, false, 1024);
		}

		private void TrataOnLeiturasProntas(object sender, DadosProtocoloEventArgs e)
		{
			if (this.ProtocoloComunicacao != null)
			{
				this.ProtocoloComunicacao.TrataDados(e.Dado);
			}
		}

		#region Definições de eventos públicos

		public event PesoProntoGenericoEventHandler OnPesoPronto;

		public void RemoveEventosPesoPronto()
		{
			if (OnPesoPronto != null)
			{
				// The loop walks the array from GetInvocationList, so unsubscribing inside it is
				// allowed. Afterwards the event is null.
				foreach (Delegate d in OnPesoPronto.GetInvocationList())
				{
					OnPesoPronto -= (PesoProntoGenericoEventHandler)d;
				}
			}
		}

		public event ErroProtocoloEventHandler OnErroProtocolo;

		public void RemoveEventosErroProtocolo()
		{
			if (OnErroProtocolo != null)
			{
				foreach (Delegate d in OnErroProtocolo.GetInvocationList())
				{
					OnErroProtocolo -= (ErroProtocoloEventHandler)d;
				}
			}
		}

		public void RemoveTodosEventos()
		{
			this.RemoveEventosPesoPronto();
			this.RemoveEventosErroProtocolo();
		}

		/// <summary>
		/// Retorna o último peso
		/// </summary>
		/// <returns></returns>
		public DadosDePesagemGenerico UltimoPeso()
		{
			// Reading the weight consumes it: the field is replaced with a new
			// DadosDePesagemGenerico, so a repeat call without a new reading gets that empty
			// object.
			var retorno = ultimoPeso;
			ultimoPeso = new DadosDePesagemGenerico();
			return retorno;
		}

		#endregion

	}
}
