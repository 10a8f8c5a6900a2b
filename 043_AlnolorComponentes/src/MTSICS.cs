/*
 * Drives a scale over a polled command queue and publishes each weight it parses. While reading is
 * on, every command goes into a FIFO list, and a 200 ms timer sends one command per tick. If the
 * list is empty on a tick, the timer sends the weight command "S" instead. Replies flow from the
 * base's data event into ProtocoloMTSICS.TrataDados, which raises OnDadosProntos, and that stores
 * the weight and forwards it as OnPesoPronto. The lock travaFila guards the list and the pairing
 * of the reading flag with the timer's enabled state.
 */
namespace Alnolor.Componentes
{
	using System;
	using System.Collections.Generic;
	using System.Timers;

	/// <summary>
	/// Summary description for MTSICS.
	/// </summary>
	public class MTSICS : Periferico
	{
		#region Variaveis

		/// <summary>
		/// This keeps a typed reference to the same object as ProtocoloComunicacao, so the
		/// protocol's own events can be subscribed without casts.
		/// </summary>
		private ProtocoloMTSICS ProtocoloMTSICS;
		/// <summary>
		/// Holds the latest parsed weight until UltimoPeso hands it over and replaces it.
		/// </summary>
		private DadosDePesagemGenerico ultimoPeso;
		private Timer timerProcessaComandos;
		/// <summary>
		/// When this flag is true, commands are queued for the timer. When it is false,
		/// EnviaComando writes them to the port at once.
		/// </summary>
		private bool emProcessoDeLeitura;
		private List<string> filaDeComandos = new List<string>();
		private readonly object travaFila = new object();

		#endregion

		#region Construtor

		public MTSICS()
		{
			// The raw-data handler is attached before ProtocoloComunicacao is assigned, and
			// TrataOnLeiturasProntas skips data while the protocol is null.
			AssociaFuncaoAoEventoOnDadosProntos(TrataOnLeiturasProntas);
			ProtocoloMTSICS = new ProtocoloMTSICS();
			ProtocoloComunicacao = ProtocoloMTSICS;

			ProtocoloMTSICS.OnDadosProntos += new ProtocoloMTSICS.DadosProntosMTSICSEventHandler(ProtocoloMTSICS_OnDadosProntos);
			ProtocoloMTSICS.OnErroCKS += new EventHandler(ProtocoloMTSICS_OnErroCKS);
			ProtocoloMTSICS.OnErroProtocolo += new EventHandler(ProcolocoloMTSICS_OnErroProtocolo);
			// When the protocol raises this event, a tare command is sent through the same
			// queue-or-send path as every other command.
			ProtocoloMTSICS.OnLerMTSICSTara += new EventHandler(InternalOnLerMTSICSTara);

			// The interval is 200 ms, so while reading is on, at most one command goes out every
			// 200 ms plus the send time.
			timerProcessaComandos = new Timer{Interval = 200};
			timerProcessaComandos.Elapsed += TimerProcessaComandosOnElapsed;

		}
		
		#endregion

		#region Public methods
		public void IniciaLeitura()
		{
			lock (travaFila)
			{
				// The flag is set under the lock along with starting the timer, so a tick's
				// finally block cannot re-enable a timer that ParaLeitura has just stopped.
				emProcessoDeLeitura = true;
				timerProcessaComandos.Start();
			}
		}

		public void ParaLeitura()
		{
			lock (travaFila)
			{
				emProcessoDeLeitura = false;
				timerProcessaComandos.Stop();
			}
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
			// The weight is stored before the event is raised, so a subscriber calling UltimoPeso
			// inside its handler gets this same value.
			ultimoPeso = e;

            OnPesoPronto?.Invoke(this, e);
		}

		#endregion
		
		private void TimerProcessaComandosOnElapsed(object sender, ElapsedEventArgs e)
		{
			// The timer is disabled while the tick runs so that ticks do not overlap. The finally
			// block re-enables it, even if sending throws, while reading is still on.
			timerProcessaComandos.Enabled = false;

			try
			{
				// A queued command takes priority over polling. For example, with ["T"] queued,
				// this tick sends "T" only, and the next tick, finding the list empty, sends "S".
				if (filaDeComandos.Count > 0)
				{
					ProcessaComandoDaFila();
					return;
				}

				// If reading is on, ObtemPesoBalanca queues "S" and the next line sends it at
				// once.
				ObtemPesoBalanca();
				ProcessaComandoDaFila();
			}
			finally
			{
				lock (travaFila)
				{
					timerProcessaComandos.Enabled = emProcessoDeLeitura;
				}
			}
		}

		private void ObtemPesoBalanca()
		{
			// When reading is off this goes to the port directly. When reading is on it only
			// queues.
			EnviaComando("S");
		}

		public void Tara()
		{
			EnviaComando("T");
		}

		private void InternalOnLerMTSICSTara(object sender, EventArgs e)
		{
			Tara();
		}

		private void EnviaComando(string comando)
		{
			// Tara and the weight request both depend on this flag. When reading is off, a tare
			// goes out immediately on the caller's thread.
			if (emProcessoDeLeitura)
			{
				AdicionaComandoNaFila(comando);
				return;
			}

			EnviaComandoPorta(comando);
		}

		private void AdicionaComandoNaFila(string comando)
		{
			lock (travaFila)
			{
				filaDeComandos.Add(comando);
			}
		}

		private void ProcessaComandoDaFila()
		{
			// The queue is FIFO. If it is empty, nothing is sent.
			string comando;
			lock (travaFila)
			{
				if (filaDeComandos.Count == 0)
				{
					return;
				}
				// The oldest command is removed inside the lock and sent outside it, so a slow
				// port write does not block callers that are adding commands.
				comando = filaDeComandos[0];
				filaDeComandos.RemoveAt(0);
			}
			EnviaComandoPorta(comando);
		}

		private void EnviaComandoPorta(string comando)
		{
			byte[] bytesMensagem = Metodos.ConvertStringToByteList(comando);
			// The command text becomes bytes through Metodos.ConvertStringToByteList and is passed
			// to the base's sender with the fixed arguments false and 1024.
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
				// GetInvocationList returns an array, so removing handlers while looping over it
				// does not change what is being iterated. Afterwards the event is null.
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
			// Each call consumes the weight. A second call before a new reading returns a fresh
			// DadosDePesagemGenerico, not the previous value.
			var retorno = ultimoPeso;
			ultimoPeso = new DadosDePesagemGenerico();
			return retorno;
		}

		#endregion

	}
}
