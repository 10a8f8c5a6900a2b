namespace Alnolor.Componentes
{
	using System;
	using System.Collections.Generic;
	using Alnolor.Componentes.Comunicacao;
	using Alnolor.Componentes.LicenciamentoPrix;

	/// <summary>
	/// Client that asks the license-key server, over PTOL/TCP, for licenses, features and the lists
	/// of scales and systems. Each request blocks the caller while it waits for a reply.
	/// </summary>
	public class ClientHardKey : HardKey, IDisposable
	{
		#region --- Construtor e Destrutor
		bool _disposed = false;

		public ClientHardKey():base()
		{
			_client = new PTOLClientTCP();
			client.PTOL.ComCriptografia = true;
			client.PTOL.NumBytesOpCode = 2;
			client.PTOL.Chave = bt.xx(-742163333);
			// Replies arrive on the client's receiving thread through this handler. They set
			// respOK, which EnviaParaServidor polls.
			client.OnDadosValidos +=new DadosProntosPTOLEventHandler(client_OnDadosValidos);
		}
		#endregion

		#region --- Retorno Licenças
		/// <summary>
		/// Shared between the receiving thread and the waiting caller. It is not volatile and has
		/// no lock, so only one request should be outstanding at a time.
		/// </summary>
		private bool respOK = false;

		private RetornoLicencasServerHK _RetornoLicencasServerHK;
		public RetornoLicencasServerHK RetornoLicencasServerHK		
		{
			get { return _RetornoLicencasServerHK; }
		}
		private void SetRetornoLicencasServerHK(RetornoLicencasServerHK value)
		{
			_RetornoLicencasServerHK = value;
		}

		private RetornoLicencasServerHKV2 _RetornoLicencasServerHKV2;
		public RetornoLicencasServerHKV2 RetornoLicencasServerHKV2
		{
			get { return _RetornoLicencasServerHKV2; }
		}
		private void SetRetornoLicencasServerHKV2(RetornoLicencasServerHKV2 value)
		{
			_RetornoLicencasServerHKV2 = value;
		}

		private RetornoConexoesServerHK _RetornoListaBalancas;
		public RetornoConexoesServerHK RetornoListaBalancas		
		{
			get { return _RetornoListaBalancas; }
		}
		private void SetRetornoListaBalancasHK(RetornoConexoesServerHK value)
		{
			_RetornoListaBalancas = value;
		}


		private RetornoConexoesServerHK _RetornoListaSistemas;
		public RetornoConexoesServerHK RetornoListaSistemas		
		{
			get { return _RetornoListaSistemas; }
		}
		private void SetRetornoListaSistemasHK(RetornoConexoesServerHK value)
		{
			_RetornoListaSistemas = value;
		}

		private RetornoEstadoConectividadeHK _RetornoEstadoConectividade;
		public RetornoEstadoConectividadeHK RetornoEstadoConectividade		
		{
			get { return _RetornoEstadoConectividade; }
		}
		private void SetRetornoEstadoConectividade(RetornoEstadoConectividadeHK value)
		{
			_RetornoEstadoConectividade = value;
		}

		private RetornoSolicitacaoForcarConsulta _RetornoSolicitacaoForcarConsulta;
		public RetornoSolicitacaoForcarConsulta RetornoSolicitacaoForcarConsulta		
		{
			get { return _RetornoSolicitacaoForcarConsulta; }
		}
		private void SetRetornoSolicitacaoForcarConsulta(RetornoSolicitacaoForcarConsulta value)
		{
			_RetornoSolicitacaoForcarConsulta = value;
		}

		private List<byte[]> _ListaSistemas = new List<byte[]>();
		/// <summary>
		/// Retorna a estrura PTOL_SistemasRede
		/// </summary>
		public List<byte[]> ListaSistemas
		{
			get { return _ListaSistemas; }
		}

		private void SetListaSistemas(List<byte[]> value)
		{
			_ListaSistemas = value;
		}

		private List<byte[]> _ListaBalancas = new List<byte[]>();
		/// <summary>
		/// Retorna a estrura PTOL_SistemasRede
		/// </summary>
		public List<byte[]> ListaBalancas
		{
			get { return _ListaBalancas; }
		}

		private void SetListaBalancas(List<byte[]> value)
		{
			_ListaBalancas = value;
		}

		/// <summary>
		/// Retorna a estrura PTOL_Rede
		/// </summary>
		private PTOLClientTCP _client;
		public PTOLClientTCP client
		{
			get { return _client; }
		}
		private void SetClient(PTOLClientTCP value)
		{
			_client = value;
		}

		private string _EstadoConectividade;
		public string EstadoConectividade		
		{
			get { return _EstadoConectividade; }
		}
		private void SetEstadoConectividade(string value)
		{
			_EstadoConectividade = value;
		}

		

		#endregion

		#region --- Tratamento dos dados recebidos pelo cliente

		private InformacoesKey InfoChave;
		private RetornoKey Retorno;
		/// <summary>
		/// Shared reply format for opcodes 47, 89 and 98. The reply counts as valid only when its
		/// control value matches the one computed for the request that was sent.
		/// </summary>
		private void TrataRetorno(byte[] DadoRecebido)
		{
			Retorno = new RetornoKey();
			Retorno.LeInformacoes(DadoRecebido);

			// InfoChave must already have been set by the request method; a reply that arrives
			// before any request finds it null and throws.
			respOK = (Retorno.Controle == InfoChave.GetControlKey());
		}

		private void client_OnDadosValidos(object sender, DadosProntosPTOLEventArgs e)
		{
			int Opcode = Convert.ToInt32(e.Opcode);
			//Verifica se é uma informação PTOL
			switch(Opcode)
			{
				case 47:
				case 89:
				case 98:
					TrataRetorno(e.DadoPronto);
					break;
				default:
					TrataDadosRecebidos(e.Opcode, e.DadoPronto);
					break;
			}

		}

		private void TrataDadosRecebidos(string Opcode, byte[] dados)
		{
			//pega o tamanho
			int i = Convert.ToInt32(Opcode);
			//faz o controle para o tipo
			switch (i)
			{
				case 60:  //TRS_RetornoLicencas
					//faz tratamento de dados
					CarregaLicencasHK(dados);
					break;
				case 61: //TRS_RetornoListaBalancas
					CarregaConexoesHK(dados);
					break;
				case 62: //TRS_RetornoListaSistemas
					CarregaListaSistemas(dados);
					break;
				case 83:
					CarregaForcarConsulta(dados);
					break;
				case 84:
					CarregaLicencasHKV2(dados);
					break;
				case 88:
					CarregaEstadoConectividade(dados);
					break;
			}
		}

		private void CarregaForcarConsulta(byte[] dados)
		{
			SetRetornoSolicitacaoForcarConsulta(new RetornoSolicitacaoForcarConsulta());
			object retorno = _RetornoSolicitacaoForcarConsulta;
			Metodos.ByteArrayToStructure(dados,ref retorno);
			SetRetornoSolicitacaoForcarConsulta((RetornoSolicitacaoForcarConsulta)retorno);
			// Requires both a matching control value and Tipo equal to the character '1'.
			respOK = RetornoSolicitacaoForcarConsulta.Controle == InfoChave.GetControlKey() && RetornoSolicitacaoForcarConsulta.Tipo == (int)'1';
		}

		private void CarregaEstadoConectividade(byte[] dados)
		{
			SetRetornoEstadoConectividade(new RetornoEstadoConectividadeHK());
			object retorno = _RetornoEstadoConectividade;
			Metodos.ByteArrayToStructure(dados,ref retorno);
			SetRetornoEstadoConectividade((RetornoEstadoConectividadeHK)retorno);

			SetEstadoConectividade(Metodos.ConvertByteListToString(RetornoEstadoConectividade.Mensagem));
			respOK = RetornoEstadoConectividade.Controle == InfoChave.GetControlKey() && RetornoEstadoConectividade.Tipo == (int)'1';
		}
		private void CarregaListaSistemas(byte[] dados)
		{
			//cria o objeto para retorno
			SetRetornoListaSistemasHK(new RetornoConexoesServerHK());
			//pega o tamanho da estrutura
			object retorno = _RetornoListaSistemas;
			Metodos.ByteArrayToStructure(dados,ref retorno);
			//seta o tamanho de retorno
			SetRetornoListaSistemasHK((RetornoConexoesServerHK)retorno);

			//adiciona o retorno da mensagem na informação desejada 
			ListaSistemas.Add(RetornoListaSistemas.Mensagem);

			//verifica se as informações sâo validas
			respOK = RetornoListaSistemas.Controle == InfoChave.GetControlKey() && RetornoListaSistemas.Tipo == (int)'1';
		}

		private void CarregaConexoesHK(byte[] dados)
		{
			//cria o objeto para retorno
			SetRetornoListaBalancasHK(new RetornoConexoesServerHK());
			//pega o tamanho da estrutura
			object retorno = _RetornoListaBalancas;
			Metodos.ByteArrayToStructure(dados, ref retorno);
			//seta o tamanho de retorno
			SetRetornoListaBalancasHK((RetornoConexoesServerHK)retorno);

			//adiciona o retorno da mensagem na informação desejada 
			ListaBalancas.Add(RetornoListaBalancas.Mensagem);

			//verifica se as informações sâo validas
			respOK = RetornoListaBalancas.Controle == InfoChave.GetControlKey() && RetornoListaBalancas.Tipo == (int)'1';
		}

		private void CarregaLicencasHK(byte[] dados)
		{
			// The structure is created by PedeLicencas before sending. A reply that arrives
			// without that request deserializes into null.
			object retorno = _RetornoLicencasServerHK;
			Metodos.ByteArrayToStructure(dados, ref retorno);
			SetRetornoLicencasServerHK((RetornoLicencasServerHK)retorno);
			respOK = RetornoLicencasServerHK.Controle == InfoChave.GetControlKey();
		}

		private void CarregaLicencasHKV2(byte[] dados)
		{
			object retorno = _RetornoLicencasServerHKV2;
			Metodos.ByteArrayToStructure(dados, ref retorno);
			SetRetornoLicencasServerHKV2((RetornoLicencasServerHKV2)retorno);
			respOK = RetornoLicencasServerHKV2.Controle == InfoChave.GetControlKey();
		}
		#endregion

		#region --- Métodos Internos

		/// <summary>
		/// Sends at most 5 times and waits up to 2 seconds per attempt, polling every 50 ms, so the
		/// call can block for about 10 seconds when the server does not answer.
		/// </summary>
		private void EnviaParaServidor(byte[] DadoEnviar)
		{
			//variavel de controle de tentativas 
			int tentativas = 0;
			do
			{
				// Cleared before each send so that a stale confirmation from an earlier exchange
				// cannot end the wait.
				respOK = false;
				
				client.Envia(DadoEnviar, DadoEnviar.Length, false, 1024);
				TimeSpan maxTime = new TimeSpan(0, 0, 2);
				DateTime start = DateTime.Now.Add(maxTime);
				while ((respOK == false) && (DateTime.Now < start))
				{
					System.Threading.Thread.Sleep(50);
				}

				tentativas++;
			} while ((tentativas < 5) && (respOK == false));
		}

		private int getResultado()
		{
			int tRetorno;
			if ( (respOK) && (Retorno.Tipo == (int)'1') && (Retorno.Resultado == (int)'1') )
				tRetorno = 1;
			else
				tRetorno = 0;

			// Reset after reading so the next request starts unconfirmed.
			respOK = false;

			return tRetorno;
		}

		private int VerificaResultado(byte tipo, byte Resultado)
		{
			int tRetorno = 0;

			if ( (respOK) && (tipo == (int)'1') && (Resultado == (int)'1') )
				tRetorno = 1;

			return tRetorno;
		}

		private int VerificaResultadoSistema()
		{
			int retorno = 0;
			// For system validation, success means Tipo equal to '0', not '1'. Result codes '2' to
			// '5' become 3, 13, 14 and 15; anything else becomes 0.
			if ((respOK) && (Retorno.Tipo == (int)'0') && (Retorno.Resultado == (int)'1'))
			{
				retorno = 1;
			}
			else
			{
				// Retorno is still null when no reply ever arrived, so this throws; ValidaSistema
				// catches it and returns 0.
				switch (Retorno.Resultado)
				{
					case (int)'2':
						retorno = 3;
						break;
					case (int)'3':
						retorno = 13;
						break;
					case (int)'4':
						retorno = 14;
						break;
					case (int)'5':
						retorno = 15;
						break;
				}
			}
			respOK = false;
			return retorno;
		}

		private int VerificaResultadoLicencas()
		{
			int retorno = 0;
			if ((respOK) && (RetornoLicencasServerHKV2.Tipo == (int)'0') && (RetornoLicencasServerHKV2.Retorno == (int)'1'))
				retorno = 1;

			respOK = false;
			return retorno;
		}

		#endregion

		#region --- Métodos da Chave

		/// <summary>
		/// Método utilizado para solicitar uma liberação de Sistema a classe de servidor.
		/// </summary>		
		/// <param name="Sistema">Código do Sistema a ser liberado.</param>
		/// <returns>- Retorna 1 se a solicitação ok, se caso ocorrer retorna outro valor conforme erros abaixo:
		/// <list type="number">
		/// <item>Sistema não encontrado.</item>
		/// <item>Sistema sem mais liberações.</item>
		/// <item>Sem resposta do Servidor.</item>
		/// </list>
		/// </returns>
		public override int LiberaSistema(int Sistema)
		{
			string Comando;

			InfoChave = new InformacoesKey();
			InfoChave.LeInformacoes(Sistema, String.Empty, String.Empty);

			Comando = InfoChave.ToString();
			char[] aux = Comando.ToCharArray();
			byte[] DadoEnviar = new byte[aux.Length];

			// Each char is narrowed to one byte, which keeps only the low 8 bits, so characters
			// above 255 are altered.
			for (int i = 0; i < aux.Length; i++)
				DadoEnviar[i] = (Byte)aux[i];

			client.PTOL.OpCode = bt.xx(-742163348);

			EnviaParaServidor(DadoEnviar);
			return getResultado();

		}

		/// <summary>
		/// Método utilizado para solicitar a validação de um sistema junto a classe de servidor.
		/// </summary>
		/// <param name="Sistema">Código Numérico do Sistema.</param>
		/// <param name="Software">Nome do Programa em maisculo para cálculo de código de Controle.</param>
		/// <param name="Codigo">Código do grupo de sistemas em que o código se enquadra.</param>
		/// <returns>- Retorna 1 se a solicitação ok, se caso ocorrer retorna outro valor conforme erros abaixo:
		/// <list type="number">
		/// <item>Sistema não encontrado.</item>
		/// <item>Sistema sem mais liberações.</item>
		/// <item>Sistema com o controle diferente do solicitado ou banco de dados fora do grupo definido.</item>
		/// <item>Sem resposta do Servidor.</item>
		/// </list>
		/// </returns>
		public override int ValidaSistema(int Sistema, string Software, string Codigo)
		{
			try
			{
				string Comando;
				InfoChave = new InformacoesKey();
				InfoChave.LeInformacoes(Sistema, Software, Codigo);

				Comando = InfoChave.ToString();
				char[] aux = Comando.ToCharArray();
				byte[] DadoEnviar = new byte[aux.Length];

				for (int i = 0; i < aux.Length; i++)
					DadoEnviar[i] = (Byte)aux[i];

				client.PTOL.OpCode = bt.xx(-742163369);

				EnviaParaServidor(DadoEnviar);
				return VerificaResultadoSistema();
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Método utilizado para solicitar as informações das licenças, sistemas e controles junto a classe de servidor.
		/// </summary>
		/// <returns>- Retorna 1 se a solicitação ok, se caso ocorrer retorna 0.
		/// </returns>
		public int ObtemLicencas()
		{

			int retorno;
			try
			{
				SetRetornoLicencasServerHKV2(new RetornoLicencasServerHKV2());
				string Comando;
				InfoChave = new InformacoesKey();
				InfoChave.LeInformacoes(0, string.Empty, string.Empty);

				Comando = InfoChave.ToString();
				char[] aux = Comando.ToCharArray();
				byte[] DadoEnviar = new byte[aux.Length];

				for (int i=0;i<aux.Length;i++)
					DadoEnviar[i] = (Byte)aux[i];

				client.PTOL.OpCode = bt.xx(-742163362);

				EnviaParaServidor(DadoEnviar);
				retorno = VerificaResultadoLicencas();
			}
			catch (Exception)
			{
				retorno = 0;
			}
			return retorno;
		}

		/// <summary>
		/// Método utilizado para solicitar as informações das funcionalidades de um determinado sistema junto a classe de servidor.
		/// </summary>
		/// <param name="Software">Nome do Programa em maisculo para cálculo de código de Controle.</param>
		/// <param name="Codigo">Código do grupo de sistemas em que o código se enquadra.</param>
		/// <param name="Funcionalidades">Array onde serão colocados os valores das funcionalidades do sistema.</param>
		/// <returns>- Retorna 1 se a solicitação ok, se caso ocorrer retorna outro valor conforme erros abaixo:
		/// <list type="number">
		/// <item>Sistema não encontrado.</item>
		/// <item>Sistema sem mais liberações.</item>
		/// <item>Sistema com o controle diferente do solicitado ou banco de dados fora do grupo definido.</item>
		/// <item>Sem resposta do Servidor.</item>
		/// </list>
		/// </returns>
		public override int ObtemFuncionalidades(string Software, string Codigo, byte[] Funcionalidades)
		{
			try
			{
				string Comando;
				InfoChave = new InformacoesKey();
				InfoChave.LeInformacoes(0, Software, Codigo);
				Comando = InfoChave.ToString();
				char[] aux = Comando.ToCharArray();
				byte[] DadoEnviar = new byte[aux.Length];
				for (int i = 0; i < aux.Length; i++)
					DadoEnviar[i] = (Byte)aux[i];

				client.PTOL.OpCode = bt.xx(-742163391);
				EnviaParaServidor(DadoEnviar);
				return VerificaResultadoFunc(Funcionalidades);
			}
			catch
			{
				return 0;
			}
		}

		private int VerificaResultadoFunc(byte[] Funcionalidades)
		{
			int retorno = 0;
			if ((respOK) && (Retorno.Tipo == (int)'0') && (Retorno.Resultado == (int)'1'))
			{
				retorno = 1;
				int length = Funcionalidades.Length;
				// The copy is limited to the shorter of the two arrays; the caller's buffer is
				// never resized.
				if (Retorno.Funcionalidades.Length < length)
					length = Retorno.Funcionalidades.Length;

				System.Buffer.BlockCopy(Retorno.Funcionalidades,0,Funcionalidades,0,length);
			}
			else
			{
				switch (Retorno.Resultado)
				{
					case (int)'2':
						retorno = 3;
						break;
					case (int)'3':
						retorno = 13;
						break;
					case (int)'4':
						retorno = 14;
						break;
					case (int)'5':
						retorno = 15;
						break;
				}
			}
			respOK = false;
			return retorno;
		}

		/// <summary>
		/// Método utilizado para solicitar as informações das licenças, sistemas e controles junto a classe de servidor.
		/// </summary>
		/// <returns>- Retorna 1 se a solicitação ok, se caso ocorrer retorna 0.
		/// </returns>
		public bool PedeLicencas()
		{
			try
			{
				SetRetornoLicencasServerHK(new RetornoLicencasServerHK());

				string Comando;
				InfoChave = new InformacoesKey();
				InfoChave.LeInformacoes(0, string.Empty, string.Empty);

				Comando = InfoChave.ToString();
				char[] aux = Comando.ToCharArray();
				byte[] DadoEnviar = new byte[aux.Length];

				for (int i = 0; i < aux.Length; i++)
					DadoEnviar[i] = (Byte)aux[i];

				client.PTOL.OpCode = bt.xx(-742163384);

				EnviaParaServidor(DadoEnviar);
				return ( VerificaResultado(RetornoLicencasServerHK.Tipo, RetornoLicencasServerHK.Retorno) == 1);
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool PedeLicencasV2()
		{
			try
			{
				SetRetornoLicencasServerHKV2(new RetornoLicencasServerHKV2());

				string Comando;
				InfoChave = new InformacoesKey();
				InfoChave.LeInformacoes(0, string.Empty, string.Empty);

				Comando = InfoChave.ToString();
				char[] aux = Comando.ToCharArray();
				byte[] DadoEnviar = new byte[aux.Length];

				for (int i = 0; i < aux.Length; i++)
					DadoEnviar[i] = (Byte)aux[i];

				client.PTOL.OpCode = bt.xx(-742163362);

				EnviaParaServidor(DadoEnviar);
				return (VerificaResultado(RetornoLicencasServerHKV2.Tipo, RetornoLicencasServerHKV2.Retorno) == 1);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Método utilizado para solicitar as informações das conexões físicas existentes dos sistemas ativos no servidor.
		/// </summary>
		/// <returns>- Retorna 1 se a solicitação ok, se caso ocorrer retorna 0.
		/// </returns>
		public bool PedeListaBalancas()
		{
			try
			{
				ListaBalancas.Clear();
				
				string Comando;
				InfoChave = new InformacoesKey();
				InfoChave.LeInformacoes(0, string.Empty, string.Empty);

				Comando = InfoChave.ToString();
				char[] aux = Comando.ToCharArray();
				byte[] DadoEnviar = new byte[aux.Length];

				for (int i = 0; i < aux.Length; i++)
					DadoEnviar[i] = (Byte)aux[i];

				client.PTOL.OpCode = bt.xx(-742163277);

				EnviaParaServidor(DadoEnviar);
				return (VerificaResultado(RetornoListaBalancas.Tipo, RetornoListaBalancas.Retorno) == 1);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Método utilizado para solicitar as informações das conexões físicas existentes dos sistemas ativos no servidor.
		/// </summary>
		/// <returns>- Retorna 1 se a solicitação ok, se caso ocorrer retorna 0.
		/// </returns>
		public bool PedeListaSistemas()
		{
			try
			{
				ListaSistemas.Clear();
				
				string Comando;
				InfoChave = new InformacoesKey();
				InfoChave.LeInformacoes(0, string.Empty, string.Empty);

				Comando = InfoChave.ToString();
				char[] aux = Comando.ToCharArray();
				byte[] DadoEnviar = new byte[aux.Length];

				for (int i = 0; i < aux.Length; i++)
					DadoEnviar[i] = (Byte)aux[i];

				client.PTOL.OpCode = bt.xx(-742163270);

				EnviaParaServidor(DadoEnviar);
				return (VerificaResultado(RetornoListaSistemas.Tipo, RetornoListaSistemas.Retorno) == 1);
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool SolicitaForcarConsulta()
		{
			try
			{
				//cria structure
				InfoChave = new InformacoesKey();
				//carrega informações basicas
				InfoChave.LeInformacoes(0, string.Empty, string.Empty);
				//recupara string comandoo
				string Comando = InfoChave.ToString();
				//converte para caractere
				char[] aux = Comando.ToCharArray();
				//conver para caracter para enviar
				byte[] DadoEnviar = new byte[aux.Length];
				for (int i = 0; i < aux.Length; i++)
					DadoEnviar[i] = (Byte)aux[i];

				//seta opcode
				client.PTOL.OpCode = bt.xx(-742163283);
				//envia para o servidor
				EnviaParaServidor(DadoEnviar);
				// This checks the systems-list reply, not the RetornoSolicitacaoForcarConsulta
				// reply, although respOK is set by the force-query handler.
				return (VerificaResultado(RetornoListaSistemas.Tipo, RetornoListaSistemas.Retorno) == 1);
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool PedeConectividade()
		{
			try
			{
				SetEstadoConectividade(string.Empty);

				string Comando;
				InfoChave = new InformacoesKey();
				InfoChave.LeInformacoes(0, string.Empty, string.Empty);

				Comando = InfoChave.ToString();
				char[] aux = Comando.ToCharArray();
				byte[] DadoEnviar = new byte[aux.Length];

				for (int i=0;i<aux.Length;i++)
					DadoEnviar[i] = (Byte)aux[i];

				client.PTOL.OpCode = bt.xx(-742163308);

				EnviaParaServidor(DadoEnviar);
				return ( VerificaResultado(RetornoEstadoConectividade.Tipo, RetornoEstadoConectividade.Retorno) == 1);
			}
			catch (Exception)
			{
				return false;
			}
		}
		#endregion

		#region --- IDisposable
		public new void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		protected override void Dispose(bool disposing)
		{
			// Guard so that a second Dispose does not detach or close the client again.
			if (!_disposed)
			{
				if (disposing)
				{
					// Dispose managed resources.
					if (client != null)
					{
						// The handler is detached before closing, so no reply reaches this object
						// while it is being torn down.
						client.OnDadosValidos -=new DadosProntosPTOLEventHandler(client_OnDadosValidos);
						client.Fecha();
					    client.Dispose();
					}

				}

				_disposed = true;

				// Call base class implementation.
				base.Dispose(disposing);
			}
		}
		#endregion
	}

}
