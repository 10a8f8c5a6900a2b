/*
 * Handles a peripheral by passing its raw bytes to a ProtocoloMGRBT parser and keeping the parsed
 * result for callers to poll. The base raises OnDadosProntos with raw data, and the first handler
 * passes it to TrataDados. When the protocol raises OnLeituraPronta, the second handler stores the
 * value in Conteudo and sets ComunicacaoFinalizada.
 */
namespace Alnolor.Componentes
{
	/// <summary>
	/// Summary description for MGRBT.
	/// </summary>
	public class MGRBT : Periferico
	{
		public MGRBT()
		{
			// The protocol is created before the handlers are attached, because the cast and the
			// subscription need a live instance.
			ProtocoloComunicacao = new ProtocoloMGRBT();
			((ProtocoloMGRBT) ProtocoloComunicacao).OnLeituraPronta -= new LeitorEventHandler(trataOnLeiturasProntas);
			((ProtocoloMGRBT) ProtocoloComunicacao).OnLeituraPronta += new LeitorEventHandler(trataOnLeiturasProntas);
			// The "-=" before "+=" keeps at most one subscription of each handler.
			OnDadosProntos -= new DadosProtocoloEventHandler(trataOnLeiturasProntas);
			OnDadosProntos += new DadosProtocoloEventHandler(trataOnLeiturasProntas);
		}

		#region Atributes & Properties
		string conteudo;
		public string Conteudo
		{
			get { return this.conteudo; }
			set { this.conteudo = value; }
		}

		bool comunicacaoFinalizada;
		public bool ComunicacaoFinalizada
		{
			get { return this.comunicacaoFinalizada; }
			set { this.comunicacaoFinalizada = value; }
		}
		#endregion

		#region Events  & Delegates
		public event ErroProtocoloEventHandler OnErroProtocolo;
		#endregion

		private void trataOnLeiturasProntas(object sender, DadosProtocoloEventArgs e)
		{
			if (this.ProtocoloComunicacao != null)
			{
				// Parsing is left to the protocol, which reports a finished read through
				// OnLeituraPronta rather than returning it here.
				this.ProtocoloComunicacao.TrataDados(e.Dado);
			}
		}

		private void trataOnLeiturasProntas(object sender, LeitorEventArgs e)
		{
			// ComunicacaoFinalizada is set first and is never reset in this class, so a caller
			// polling for the next read must clear it.
			ComunicacaoFinalizada = true;
			Conteudo = e.DadoLido;
		}
	}
}
