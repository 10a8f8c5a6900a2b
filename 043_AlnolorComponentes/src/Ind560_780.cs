/*
 * Drives an indicator over a TCP client connection on port 1701, using text commands made of a
 * code and parameters joined by '~'. Incoming bytes go from OnDadosProntos into the protocol
 * object, which raises OnChegadaDados. The first two characters of each reply become the status,
 * and a ConteudoRecebido reply passes its remainder to the read/write result fields. Every public
 * command clears shared flags, sends, and then polls for up to 3 seconds with Thread.Sleep and
 * Application.DoEvents until any reply sets _AguardadoRetornoLogin, so a result counts only if its
 * reply arrives during that loop.
 */
namespace Alnolor.Componentes
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;
	using Alnolor.Componentes.Enum;

	public class Ind560_780 : Periferico
	{
		/// <summary>
		/// Set only by a reply whose content starts with 'W' and contains "OK"; Escreve clears it
		/// before sending.
		/// </summary>
		private bool _AguardadoRetornoEscreve = false;

		private bool _AguardadoRetornoFood = false;

		/// <summary>
		/// Set after every reply whatever its status, so it acts as the "a reply arrived" signal
		/// that each wait loop clears and then polls.
		/// </summary>
		private bool _AguardadoRetornoLogin = false;

		/// <summary>
		/// Holds the second '~'-separated field of the latest 'R' reply; FazLeitura returns it only
		/// when _AguardadoRetornoFood was set during its own wait.
		/// </summary>
		private string _ConteudoLeituraFood = string.Empty;

		private Alnolor.Componentes.Enum.EnumRetornosIND560_780 _UltimoEstadoComunicao;

		public Ind560_780()
		{
			MeioComunicacao = MeioComunicacao.EthernetClient;
			PortaEthernet = 1701;
			// Each handler is removed before it is added so it is attached exactly once.
			ProtocoloComunicacao = new ProtocoloControleInd560_780();

			((ProtocoloControleInd560_780)ProtocoloComunicacao).OnChegadaDados -= TrataChegadaDados;
			((ProtocoloControleInd560_780)ProtocoloComunicacao).OnChegadaDados += TrataChegadaDados;

			OnDadosProntos -= TrataDadosProtocolo;
			OnDadosProntos += TrataDadosProtocolo;
		}

		public EnumRetornosIND560_780 UltimoEstadoComunicao => _UltimoEstadoComunicao;
		private void SetUltimoEstadoComunicado(EnumRetornosIND560_780 value) => _UltimoEstadoComunicao = value;

		public event EventHandler OnChegadaInformacao;

		private void TrataChegadaDados(object sender, DadosProtocoloEventArgs e)
		{
			TrataRetornoIndicador(Metodos.ConvertByteListToString(e.Dado));
		}

		private void TrataRetornoIndicador(string retornoEnDC)
		{
			// For example, a reply "07W...OK" gives status 7 and content "W...OK". A reply shorter
			// than two characters throws from Substring, and non-digits throw from
			// Convert.ToInt32.
			SetUltimoEstadoComunicado((EnumRetornosIND560_780)Convert.ToInt32(retornoEnDC.Substring(0, 2)));
			switch (UltimoEstadoComunicao)
			{
				case EnumRetornosIND560_780.ConteudoRecebido:
					TrataRetornosLeituras(retornoEnDC.Substring(2, retornoEnDC.Length - 2));
					break;

				case EnumRetornosIND560_780.AcessoLiberado:
					break;

				case EnumRetornosIND560_780.ProntoParaUso:
					break;

				case EnumRetornosIND560_780.ComandoDesconhecido:
					break;

				// Any value outside the four handled cases, including undefined ones, is stored as
				// Desconhecido.
				default:
					{
						SetUltimoEstadoComunicado(EnumRetornosIND560_780.Desconhecido);
						break;
					}
			}
			// This is set after the switch, so a reply of any status, known or not, ends whichever
			// wait loop is running.
			_AguardadoRetornoLogin = true;
		}

		private void TrataRetornosLeituras(string conteudo)
		{
			// A reply of exactly two characters leaves empty content, and conteudo[0] then throws.
			if ((conteudo[0] == 'W') && (conteudo.Contains("OK")))
			{
				_AguardadoRetornoEscreve = true;
			}

			if (conteudo[0] == 'R')
			{
				// For example, "Rxyz~12.5~a" gives "12.5". A reply with no '~' throws on
				// retorno[1].
				var retorno = conteudo.Split('~');
				_ConteudoLeituraFood = retorno[1];
				_AguardadoRetornoFood = true;
			}
		}

		/// <summary>
		/// Raw bytes from the base connection are passed to the protocol object, which raises
		/// OnChegadaDados once a reply is assembled.
		/// </summary>
		private void TrataDadosProtocolo(object sender, DadosProtocoloEventArgs e)
		{
			if (ProtocoloComunicacao != null)
			{
				ProtocoloComunicacao.TrataDados(e.Dado);
			}
		}

		public override bool Abre()
		{
			bool Ret = false;

			// This is cleared before opening so that only a reply arriving after the connect
			// counts.
			_AguardadoRetornoLogin = false;

			if (base.Abre())
			{
				var TempoOperacao = new Stopwatch();
				TempoOperacao.Start();

				while ((_AguardadoRetornoLogin == false) && (TempoOperacao.ElapsedMilliseconds < 3000))
				{
					System.Threading.Thread.Sleep(1);

					Application.DoEvents();
				}

				// Success needs a reply within 3 seconds with status ProntoParaUso. Otherwise the
				// connection is closed so it is not left half-open.
				Ret = _AguardadoRetornoLogin && UltimoEstadoComunicao == EnumRetornosIND560_780.ProntoParaUso;

				if (!Ret)
				{
					_ = base.Fecha();
				}

				TempoOperacao.Stop();
			}

			return Ret;
		}

		public bool Autentica()
		{
			_AguardadoRetornoLogin = false;

			var CodigoDeAcesso = "P_AuthKey";
			var parametros = new string[] { "<AUTH_KEY>" };

			EnvioDadosIndicador(CodigoDeAcesso, parametros);

			var TempoOperacao = new Stopwatch();
			TempoOperacao.Start();

			while ((_AguardadoRetornoLogin == false) && (TempoOperacao.ElapsedMilliseconds < 3000))
			{
				System.Threading.Thread.Sleep(1);

				Application.DoEvents();
			}

			TempoOperacao.Stop();

			// The result needs a reply within the wait and its status. After a timeout the status
			// still holds the previous reply's value.
			return _AguardadoRetornoLogin && UltimoEstadoComunicao == EnumRetornosIND560_780.AcessoLiberado;
		}

		/// <summary>
		/// For example, code "P_Write" with parameters {"A","B"} is sent as "P_Write~A~B".
		/// </summary>
		private void EnvioDadosIndicador(string CodigoDeAcesso, string[] parametros)
		{
			var dados = CodigoDeAcesso;

			foreach (var item in parametros)
			{
				dados += "~" + item;
			}

			EnviaMensagemPeriferico(Metodos.ConvertStringToByteList(dados), false, 1024);
		}

		public bool Escreve(string sharedData, string conteudo)
		{
			_AguardadoRetornoEscreve = false;

			_AguardadoRetornoLogin = false;

			var CodigoDeAcesso = "P_Write";
			var parametros = new string[] { sharedData, conteudo };

			EnvioDadosIndicador(CodigoDeAcesso, parametros);

			var TempoOperacao = new Stopwatch();
			TempoOperacao.Start();

			while (_AguardadoRetornoLogin == false && TempoOperacao.ElapsedMilliseconds < 3000)
			{
				System.Threading.Thread.Sleep(1); //Para liberar a thread

				Application.DoEvents();
			}

			TempoOperacao.Stop();

			// Any reply ends the wait, but success also needs the 'W'/"OK" flag. That flag was
			// cleared above, so a timeout returns false even if the stale status is
			// ConteudoRecebido.
			return (UltimoEstadoComunicao == EnumRetornosIND560_780.ConteudoRecebido) && _AguardadoRetornoEscreve;
		}

		public string FazLeitura(string sharedData)
		{
			_AguardadoRetornoFood = false;

			_AguardadoRetornoLogin = false;

			var CodigoDeAcesso = "P_Food";
			var parametros = new string[] { sharedData };

			EnvioDadosIndicador(CodigoDeAcesso, parametros);

			var TempoOperacao = new Stopwatch();
			TempoOperacao.Start();

			while (_AguardadoRetornoLogin == false && TempoOperacao.ElapsedMilliseconds < 3000)
			{
				System.Threading.Thread.Sleep(1); //Para liberar a thread

				Application.DoEvents();
			}

			TempoOperacao.Stop();

			// On a timeout or any other reply, the fixed text "Falha leitura dados" is returned
			// instead of a value.
			return (UltimoEstadoComunicao == EnumRetornosIND560_780.ConteudoRecebido) && _AguardadoRetornoFood
				? _ConteudoLeituraFood
				: "Falha leitura dados";
		}
	}
}
