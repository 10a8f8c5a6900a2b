/*
 * Tracks, on each license record, the scale connections, the registered clients and the terminals
 * that use it, and answers terminal access requests against it. ValidaPedidoAcessoTerminal finds a
 * license whose code and software match the request, registers the client through ValidaLicencas
 * within the license's seat limit, and then records the terminal. LiberaAcessoTerminal and
 * LiberaAcessoTerminalOcioso remove the client entry and then the terminal. Clients sit in the
 * license's Clientes map under a key built with Hyperkey.Cliente_t_ip from the terminal and client
 * IP. The public methods log exceptions through LogHK instead of throwing them, and report status
 * as chars from PedidoRetorno or PedidoResultado.
 */
using System;
using System.Collections.Generic;
using talnevan.lmp.comuns.TOs;
using static talnevan.lmp.comuns.Constantes;
using System.Diagnostics;
using talnevan.lmp.comuns.Erros;

namespace talnevan.lmp.comuns
{
	public class LicencasHK
	{
		public LicencasHK()
		{

		}

		/// <summary>
		/// Created on the first call to Singleton and returned on later calls.
		/// </summary>
		static LicencasHK mLicencaHK = null;
        /// <summary>
        /// Static, so it is shared by all instances; only AdicionaTerminal and RemoveTerminal take
        /// it.
        /// </summary>
        static object bloqueio = new object();
		public static LicencasHK Singleton()
		{
			if (mLicencaHK == null)
			{
				mLicencaHK = new LicencasHK();
			}

			return mLicencaHK;
		}

		/// <summary>
		/// Returns true only when a license matches both InicializacaoLicenca.Codigo and Software;
		/// the first match is used and the search stops there.
		/// </summary>
		public bool InsereBalanca(string IP, string ipRemetente, List<InfoLicenca> infoLicencas)
		{
			bool ok = false;
			try
			{
				foreach (InfoLicenca lic in infoLicencas)
				{
					// Codigo and Software are char arrays, so they are turned into strings before
					// being compared.
					string lCodigo = new string(lic.LicencaAlnolor.Codigo);
					string lSoftware = new string(lic.LicencaAlnolor.Software);
					if (lCodigo == InicializacaoLicenca.Codigo && lSoftware == InicializacaoLicenca.Software)
					{
						AdicionaConexao(lic, IP, ipRemetente);
						ok = true;
						break;
					}
				}
			}
			catch (Exception Ex)
			{
				//Mensagem de erro
				string mensagem = String.Format(Hyperkey.ErroInesperado, Ex.Message);
				talnevan.lmp.comuns.Erros.LogHK.Objeto.GravaLog(mensagem, EventLogEntryType.Error);
			}
			return ok;
		}

		public void AdicionaConexao(InfoLicenca licenca, string IP, string ipCliente)
		{
			try
			{
				bool jaFez = false;
				if (licenca != null && licenca.Conexoes != null)
				{
					// The loop is bounded by Quantidade, not by the list's Count, so Quantidade
					// has to be raised and lowered together with DadosConexao.
					for (int i = 0; i < licenca.Conexoes.Quantidade; i++)
					{
						if (licenca.Conexoes.DadosConexao[i].IP == IP && licenca.Conexoes.DadosConexao[i].EnderecoCliente == ipCliente)
						{
							jaFez = true;
							break;
						}
					}

					// An IP and client address pair is recorded only once, so repeated calls do
					// not raise Quantidade.
					if (!jaFez)
					{
						DadosConexao nova = new DadosConexao();
						nova.IP = IP;
						nova.EnderecoCliente = ipCliente;


						licenca.Conexoes.DadosConexao.Add(nova);
						licenca.Conexoes.Quantidade++;
					}
				}

			}
			catch (Exception ex)
			{
				string mensagem = String.Format(Hyperkey.ErroInesperado, ex.Message);
				talnevan.lmp.comuns.Erros.LogHK.Objeto.GravaLog(mensagem, EventLogEntryType.Error);
			}
		}

		public void RemoveBalanca(InfoLicenca licenca, string IP, string ipCliente)
		{
			try
			{
				// Quantidade is decremented only when the pair was found, so an unknown pair
				// leaves the counter unchanged.
				bool existe = false;
				if (licenca != null && licenca.Conexoes != null)
				{
					for (int i = 0; i < licenca.Conexoes.Quantidade; i++)
					{
						if (licenca.Conexoes.DadosConexao[i].IP == IP && licenca.Conexoes.DadosConexao[i].EnderecoCliente == ipCliente)
						{
							existe = true;
							break;
						}
					}

					if (existe)
					{
						DadosConexao nova = new DadosConexao();
						nova.IP = IP;
						nova.EnderecoCliente = ipCliente;

						licenca.Conexoes.DadosConexao.Remove(nova);
						licenca.Conexoes.Quantidade--;
					}
				}
			}
			catch (Exception ex)
			{
				string mensagem = string.Format(Hyperkey.ErroInesperado, ex.Message);
				talnevan.lmp.comuns.Erros.LogHK.Objeto.GravaLog(mensagem, EventLogEntryType.Error);
			}
		}


		public char ValidaPedidoAcessoTerminal(PedidoAcessoTerminal pedido)
		{
			// Stays NOK_Valida_Libera when the request or its license list is null or empty.
			char retorno = PedidoRetorno.NOK_Valida_Libera;

			try
			{
				if (pedido != null && pedido.InfoLicencas != null)
				{
					// The search stops on OK or NOK_Licencas, but a code or software mismatch
					// moves on to the next license. Example: license A with the wrong code gives
					// NOK_Versao, then license B matches but is full and gives NOK_Licencas, which
					// ends the loop and is returned.
					for (int i = 0; retorno != PedidoRetorno.OK_Valida_Libera && retorno != PedidoRetorno.NOK_Licencas && i < pedido.InfoLicencas.Count; i++)
					{
						//Verifico se as licencas do software e codigo de acesso sao iguais
						if (pedido.InfoLicencas[i] != null && pedido.InfoLicencas[i].LicencaAlnolor != null)
						{
							string lSoftware = new string(pedido.InfoLicencas[i].LicencaAlnolor.Software);
							string lCodigo = new string(pedido.InfoLicencas[i].LicencaAlnolor.Codigo);

							//Validacao de software e codigo
							if (pedido.Codigo != lCodigo)
							{
								retorno = PedidoRetorno.NOK_Versao;
							}
							else if (pedido.Software != lSoftware)
							{
								retorno = PedidoRetorno.NOK_Software;
							}
							else
							{
								retorno = ValidaLicencas(pedido.InfoLicencas[i], pedido.Terminal, pedido.IpCliente);
								if (retorno == PedidoRetorno.OK_Valida_Libera)
								{
									// The terminal name is formatted with Hyperkey.Terminal, and
									// the release methods use the same format so their lookups
									// find this entry.
									AdicionaTerminal(pedido.InfoLicencas[i], string.Format(Hyperkey.Terminal, pedido.Terminal), pedido.IpCliente);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				string mensagem = String.Format(Hyperkey.ErroInesperado, ex.Message);
				talnevan.lmp.comuns.Erros.LogHK.Objeto.GravaLog(mensagem, EventLogEntryType.Error);
			}

			return retorno;
		}

		public char LiberaAcessoTerminal(PedidoAcessoTerminal pedido)
		{
			// Returns OK even when nothing was found to release; only an exception turns it into
			// NOK_Valida_Libera.
			char retorno = PedidoRetorno.OK_Valida_Libera;

			try
			{
				if (pedido != null && pedido.InfoLicencas != null)
				{
					for (int i = 0; i < pedido.InfoLicencas.Count; i++)
					{
						// Every license in the request is tried, and a terminal is removed only
						// where its client entry was removed first.
						if (RemoveCliente(pedido.InfoLicencas[i], pedido.Terminal, pedido.IpCliente))
							RemoveTerminal(pedido.InfoLicencas[i], string.Format(Hyperkey.Terminal, pedido.Terminal), pedido.IpCliente);
					}

				}
			}
			catch (Exception ex)
			{
				retorno = PedidoRetorno.NOK_Valida_Libera;
				string mensagem = string.Format(Hyperkey.ErroInesperado, ex.Message);
				talnevan.lmp.comuns.Erros.LogHK.Objeto.GravaLog(mensagem, EventLogEntryType.Error);
			}

			return retorno;
		}


		public void LiberaAcessoTerminalOcioso(PedidoAcessoTerminal pedido, InfoLicenca infLicencas)
		{
			try
			{
				if (pedido != null && infLicencas != null && RemoveCliente(infLicencas, pedido.Terminal, pedido.IpCliente))
					RemoveTerminal(infLicencas, string.Format(Hyperkey.Terminal, pedido.Terminal), pedido.IpCliente);
			}
			catch (Exception ex)
			{
				string mensagem = string.Format(Hyperkey.ErroInesperado, ex.Message);
				talnevan.lmp.comuns.Erros.LogHK.Objeto.GravaLog(mensagem, EventLogEntryType.Error);
			}
		}


		private void RemoveTerminal(InfoLicenca InfoLicenca, string terminal, string ipCliente)
		{
			lock (bloqueio)
			{
				try
				{
					if (InfoLicenca != null && InfoLicenca.Terminal.DadosTerminal != null)
					{
						int posicao = -1;
						// The whole list is scanned, so the last matching index wins, and only
						// that one entry is removed.
						for (int i = 0; i < InfoLicenca.Terminal.DadosTerminal.Count; i++)
						{
							if (InfoLicenca.Terminal != null && InfoLicenca.Terminal.DadosTerminal[i] != null && InfoLicenca.Terminal.DadosTerminal[i].Terminal == terminal && InfoLicenca.Terminal.DadosTerminal[i].EnderecoCliente == ipCliente)
							{
								posicao = i;
							}
						}

						if (posicao != -1)
						{
							InfoLicenca.Terminal.DadosTerminal.RemoveAt(posicao);
							InfoLicenca.Terminal.Quantidade--;
						}
					}
				}
				catch (Exception ex)
				{
					string mensagem = string.Format(Hyperkey.ErroInesperado, ex.Message);
					talnevan.lmp.comuns.Erros.LogHK.Objeto.GravaLog(mensagem, EventLogEntryType.Error);
				}

			}
		}


		private void AdicionaTerminal(InfoLicenca InfoLicenca, string terminal, string ipCliente)
		{
			lock (bloqueio)
			{

				try
				{
					if (InfoLicenca != null && InfoLicenca.Terminal.DadosTerminal != null)
					{
						int posicao = -1;
						for (int i = 0; i < InfoLicenca.Terminal.DadosTerminal.Count; i++)
						{
							if (InfoLicenca.Terminal != null && InfoLicenca.Terminal.DadosTerminal[i] != null && InfoLicenca.Terminal.DadosTerminal[i].Terminal == terminal && InfoLicenca.Terminal.DadosTerminal[i].EnderecoCliente == ipCliente)
							{
								posicao = i;
							}
						}
						// An existing terminal and client pair is not added twice; the list and
						// Quantidade grow together.
						if (posicao == -1)
						{
							DadosTerminal novoTerminal = new DadosTerminal();
							novoTerminal.Terminal = terminal;
							novoTerminal.EnderecoCliente = ipCliente;
							InfoLicenca.Terminal.Quantidade++;
							InfoLicenca.Terminal.DadosTerminal.Add(novoTerminal);
						}
					}
				}
				catch (Exception ex)
				{
					string mensagem = string.Format(Hyperkey.ErroInesperado, ex.Message);
					talnevan.lmp.comuns.Erros.LogHK.Objeto.GravaLog(mensagem, EventLogEntryType.Error);
				}
			}
		}



		private bool RemoveCliente(InfoLicenca InfoLicenca, int terminal, string ipCliente)
		{
			bool sucesso = false;
			try
			{
				// The lookup through ObtemCliente also updates the client's last access time just
				// before it is removed.
				Cliente cliente = ObtemCliente(InfoLicenca, terminal, ipCliente);
				if (cliente != null)
				{
					string chave = String.Format(Hyperkey.Cliente_t_ip, terminal, ipCliente);
					sucesso = InfoLicenca.Clientes.TryRemove(chave, out cliente);
				}
			}
			catch (Exception ex)
			{
				string mensagem = String.Format(Hyperkey.ErroInesperado, ex.Message);
				talnevan.lmp.comuns.Erros.LogHK.Objeto.GravaLog(mensagem, EventLogEntryType.Error);
			}

			return sucesso;
		}

		private Cliente ObtemCliente(InfoLicenca InfoLicenca, int terminal, string ipCliente)
		{
			Cliente NovoCliente = null;
			try
			{
				if (InfoLicenca != null && InfoLicenca.Clientes != null)
				{
					string Chave = String.Format(Hyperkey.Cliente_t_ip, terminal, ipCliente);
					if (InfoLicenca.Clientes.TryGetValue(Chave, out NovoCliente))
					{
						// Every lookup refreshes DataUltimoAcesso, including the ones made during
						// validation and removal.
						InfoLicenca.Clientes[Chave].DataUltimoAcesso = DateTime.Now;
					}
					else
					{
						NovoCliente = null;
					}
				}
			}
			catch (Exception ex)
			{
				string mensagem = String.Format(Hyperkey.ErroInesperado, ex.Message);
				talnevan.lmp.comuns.Erros.LogHK.Objeto.GravaLog(mensagem, EventLogEntryType.Error);
			}
			return NovoCliente;
		}

		private char ValidaLicencas(InfoLicenca InfoLicenca, int terminal, string ipCliente)
		{
			char retorno = PedidoRetorno.NOK_Licencas;
			try
			{
				Cliente NovoCliente = ObtemCliente(InfoLicenca, terminal, ipCliente);
				// A client already registered under this terminal and IP is let in without using a
				// seat.
				if (NovoCliente != null && NovoCliente.IPDoCliente == ipCliente)
				{
					retorno = PedidoRetorno.OK_Valida_Libera;

				}
				else
				{
					// The first NumLicencas entry sets how many clients may be registered, and 0
					// means no limit. Example: with a limit of 2 and two clients registered, a new
					// terminal gets NOK_Licencas, while a registered one passes the branch above.
					int QtdPortas = Convert.ToInt32(InfoLicenca.LicencaAlnolor.NumLicencas[0]);
					if (QtdPortas != 0)
					{
						if (InfoLicenca.Clientes.Count < QtdPortas)
						{
							CriaNovoCliente(InfoLicenca, terminal, ipCliente);
							retorno = PedidoRetorno.OK_Valida_Libera;
						}
					}
					else
					{
						CriaNovoCliente(InfoLicenca, terminal, ipCliente);
						retorno = PedidoRetorno.OK_Valida_Libera;
					}
				}
			}
			catch (Exception ex)
			{
				string mensagem = String.Format(Hyperkey.ErroInesperado, ex.Message);
				talnevan.lmp.comuns.Erros.LogHK.Objeto.GravaLog(mensagem, EventLogEntryType.Error);
				retorno = PedidoRetorno.NOK_Licencas;
			}

			return retorno;
		}

		private void CriaNovoCliente(InfoLicenca InfoLicenca, int terminal, string ipCliente)
		{
			Cliente NovoCliente = new Cliente();
			NovoCliente.Terminal = terminal;
			NovoCliente.IPDoCliente = ipCliente;
			NovoCliente.DataUltimoAcesso = DateTime.Now;

			string Chave = String.Format(Hyperkey.Cliente_t_ip, terminal, ipCliente);
			// TryAdd leaves an existing entry under the same key unchanged.
			InfoLicenca.Clientes.TryAdd(Chave, NovoCliente);
		}



		/// <summary>
		/// funcionalidades is replaced only when a license matches. Otherwise the caller's array is
		/// kept and RESULTADO_NOK is returned; a null request also ends in RESULTADO_NOK, because
		/// the exception is caught.
		/// </summary>
		public char ObtemFuncionalidadesTerminal(PedidoAcessoTerminal pedido, ref char[] funcionalidades)
		{
			char retorno = PedidoResultado.RESULTADO_NOK;

			try
			{
				foreach (InfoLicenca inf in pedido.InfoLicencas)
				{
					string lCodigo = new string(inf.LicencaAlnolor.Codigo);
					string lSoftware = new string(inf.LicencaAlnolor.Software);

					//Validacao de software e codigo
					if (pedido.Codigo == lCodigo && pedido.Software == lSoftware)
					{
						retorno = PedidoResultado.RESULTADO_OK;
						funcionalidades = inf.LicencaAlnolor.Funcionalidades;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				retorno = PedidoResultado.RESULTADO_NOK;
				string mensagem = string.Format(Hyperkey.ErroInesperado, ex.Message);
				talnevan.lmp.comuns.Erros.LogHK.Objeto.GravaLog(mensagem, EventLogEntryType.Error);
			}

			return retorno;
		}
	}

}
