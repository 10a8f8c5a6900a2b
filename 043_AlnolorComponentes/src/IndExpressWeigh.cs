/*
 * Opens a second connection to the indicator. An inner Ind560_780 session on the same IP first
 * authenticates and writes this object's port under "P_Port", and only then is this object's own
 * connection opened. Incoming bytes go from OnDadosProntos into ProtocoloControleIndExpressWeigh,
 * whose OnChegadaDados is forwarded unchanged through OnDadosExpressWeigh.
 */
namespace Alnolor.Componentes
{
	using System;

	public class IndExpressWeigh : Periferico
	{
		private DadosProtocoloEventHandler _OnDadosExpressWeigh;
		private Ind560_780 _IndicadorBase;

		public IndExpressWeigh()
		{
			SetIndicadorBase(new Ind560_780());

			ProtocoloComunicacao = new ProtocoloControleIndExpressWeigh();

			((ProtocoloControleIndExpressWeigh)ProtocoloComunicacao).OnChegadaDados -= TrataDadosProtocolo;
			((ProtocoloControleIndExpressWeigh)ProtocoloComunicacao).OnChegadaDados += TrataDadosProtocolo;

			OnDadosProntos -= TrataChegadaDados;
			OnDadosProntos += TrataChegadaDados;
		}

		/// <summary>
		/// Add and remove retry with CompareExchange until no other thread changed the field
		/// between the read and the write, so concurrent subscriptions are not lost.
		/// </summary>
		public event DadosProtocoloEventHandler OnDadosExpressWeigh
		{
			add
			{
				var handle = _OnDadosExpressWeigh;

				DadosProtocoloEventHandler expected;
				do
				{
					expected = handle;
					var newevent = (DadosProtocoloEventHandler)Delegate.Combine(expected, value);
					handle = System.Threading.Interlocked.CompareExchange(ref _OnDadosExpressWeigh, newevent, expected);
				} while ((object)handle != expected);
			}
			remove
			{
				var handle = _OnDadosExpressWeigh;

				DadosProtocoloEventHandler expected;
				do
				{
					expected = handle;
					var newevent = (DadosProtocoloEventHandler)Delegate.Remove(expected, value);
					handle = System.Threading.Interlocked.CompareExchange(ref _OnDadosExpressWeigh, newevent, expected);
				} while ((object)handle != expected);
			}
		}

		public Ind560_780 IndicadorBase => _IndicadorBase;
		private void SetIndicadorBase(Ind560_780 value) => _IndicadorBase = value;

		private void TrataChegadaDados(object sender, DadosProtocoloEventArgs e)
		{
			if (ProtocoloComunicacao != null)
			{
				ProtocoloComunicacao.TrataDados(e.Dado);
			}
		}

		private void TrataDadosProtocolo(object sender, DadosProtocoloEventArgs e)
		{
			// The delegate is copied to a local so that an unsubscribe between the null check and
			// the call cannot cause a NullReferenceException.
			var handler = _OnDadosExpressWeigh;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		public override bool Abre()
		{
			var Ret = false;
			// Only the IP is copied. The inner session keeps its own port 1701, and this object's
			// PortaEthernet is the value it writes.
			IndicadorBase.IP = IP;
			if (IndicadorBase.Abre())
			{
				if (IndicadorBase.Autentica())
				{
					if (IndicadorBase.Escreve("P_Port", PortaEthernet.ToString()))
					{
						Ret = base.Abre();
					}
				}

				// A failure in authentication, in the write or in this connection closes the inner
				// session. If the inner Abre fails, it has already closed itself.
				if (!Ret)
				{
					_ = IndicadorBase.Fecha();
				}
			}

			return Ret;
		}

		public override bool Fecha()
		{
			// Because | does not short-circuit, the base terminal is closed whatever closing this
			// connection returns.
			return base.Fecha() | IndicadorBase.Fecha();
		}
	}
}
