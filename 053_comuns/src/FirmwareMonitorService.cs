/*
 * Runs two background polling loops that move firmware monitoring rows through a status cycle for
 * each licensed integration database. The first loop takes a pending verification request, deletes
 * it, collects the store's rows in status Solicitado and sends them in one zipped call to the MGV
 * API. It then writes each keyed result back as VersaoIgual, VersaoVerificada, VersaoOk or Erro.
 * The second loop takes rows in VersaoVerificada, compares the cloud CRC with the stored software
 * version, and on a difference downloads the file, replaces the stored version and marks the row
 * VersaoIgual or Erro. Both loops read the IsRunning flag set by StartThreads, wake every second
 * and run a pass after 60 seconds when cloud licensing is enabled.
 */
using System;
using System.Collections.Generic;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.TOs;
using System.Diagnostics;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.Negocio;
using priralix.iot.cloud.prix.core.Enums;
using priralix.iot.cloud.prix.core.Constantes;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.comuns.portable.Implementation;
using Canais = priralix.iot.cloud.prix.core.Constantes.Canais;
using cloud.zalvivik.comuns.TO;
using priralix.iot.cloud.prix.core.TOs;
using cloud.zalvivik.MGV.Shared.API;
using talnevan.lmp.comuns.Log;
using Alnolor.Componentes.Logger;
using cloud.zalvivik.comuns.portable.Static;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

/// <summary>
/// Holds no per-request state between passes apart from the IsRunning flag and two one-shot schema
/// flags; every database access creates and disposes its own business object inside a pass.
/// </summary>
internal sealed class FirmwareMonitorService : DeviceLicenseService {

	/// <summary>
	/// Thread running PollPendingRequests, the loop that sends Solicitado rows to the cloud check.
	/// </summary>
	private System.Threading.Thread t1;
	/// <summary>
	/// Thread running RunLicenceCheckLoop, the loop that downloads versions for rows left in
	/// VersaoVerificada.
	/// </summary>
	private System.Threading.Thread t2;
	/// <summary>
	/// Loop condition for both threads; they test it once per iteration and PollPendingRequests and
	/// TrataMonitoramentos also test it between licenses, so clearing it ends a pass at the next
	/// license boundary.
	/// </summary>
	private bool IsRunning;
	/// <summary>
	/// Set after the first CreateConstraints call; it is per service instance, so only the first
	/// license whose request reaches that point runs the call.
	/// </summary>
	private bool _criadasColunasNecessariasPelaThread;
	/// <summary>
	/// Same one-shot rule for CreateIndex on the pending-request table: the first license processed
	/// sets it and later licenses skip the call.
	/// </summary>
	private bool _criadasColunasNecessariasPelaThreadTarefa;
	/// <summary>
	/// Serialises StartThreads so two concurrent callers cannot both see IsRunning false and start
	/// a second pair of threads.
	/// </summary>
	private object _lockInicia = new object();

	public FirmwareMonitorService() {}

	/// <summary>
	/// Starts both polling threads once; later calls do nothing while IsRunning is true. The flag s
	/// becomes IsBackground, so with true the threads do not keep the process alive.
	/// </summary>
	public void StartThreads(bool s) {

		lock (_lockInicia) {
			if (!this.IsRunning) {

				try {
					t1 = new System.Threading.Thread(PollPendingRequests);
					t1.Name = "ThreadMonitoraDownloadVersaoSoftware_Thread_1";
					t1.IsBackground = s;

					// Must be true before Start, otherwise the new thread's while (IsRunning) test
					// could fail at once and the loop would exit immediately.
					this.IsRunning = true;
					t1.Start();

					t2 = new System.Threading.Thread(RunLicenceCheckLoop);
					t2.Name = "ThreadMonitoraDownloadVersaoSoftware_Thread_2";
					t2.IsBackground = s;

					this.IsRunning = true;
					t2.Start();
				} catch (Exception ex) {
					// If creating or starting the second thread throws after the first one
					// started, clearing the flag makes the first loop leave at its next check, so
					// no half-started pair keeps running.
					IsRunning = false;
					var processo = this.DescribeProcess(System.Diagnostics.Process.GetCurrentProcess());

					LoggerLMP.GeraMonitoramentoDownload($"ERRO INICIALIZAR A THREAD DE MONITORAMENTO DO HISTORICO DE MONITORAMENTO PARA DOWNLOAD DE FIRMWARE, processo: {processo}{Environment.NewLine}" +
														$"{ex.Message}{Environment.NewLine}{ex.StackTrace}", CategoriaLogAplicacao.Excecao);

				}
			}
		}
	}

	/// <summary>
	/// Calls the MGV automatic-update check with the whole request dictionary and flattens the
	/// reply into one ResultCallApi. An empty Retorno means a transport-level failure, so the outer
	/// fields are copied; otherwise Retorno holds a serialized ResultCallApi produced by the
	/// server, whose fields replace the outer ones.
	/// </summary>
	private ResultCallApi VerificaAtualizacaoFirmware(Dictionary<string, RequisicaoAttAutomaticaFirmwareTO> pRequisicao) {

		ResultCallApi ret = new ResultCallApi();
	 

		// ProxySettings and Portal are static on ApiMGVCall and are reset on every call from the
		// registry configuration, so a change of IoT environment takes effect at the next pass.
		ApiMGVCall.ProxySettings = HelperLMP.MontaProxySettingsLMP();

		var config = new ConfiguracaoLMP();
		config.LeRegistro();
		 
		ApiMGVCall.Portal = priralix.iot.cloud.prix.core.Constantes.Canais.CanalMGV(config.AmbienteIoT);


		if (LMPIni.DebugAttFirmware)
			LoggerLMP.GeraLog($"ApiMGVCall.ExecutaApiVerificarAtualizacaoAutomatica, ApiMGVCall.Portal - {ApiMGVCall.Portal}" , CategoriaLogAplicacao.DownloadOffLine);

		// The dictionary is zipped and base64-encoded before sending; its keys come back unchanged
		// in the reply and TrataBaseDados uses them to match results to rows.
		var result = ApiMGVCall.ExecutaApiVerificarAtualizacaoAutomatica(pRequisicao.ZipObjToBase64());

		if (string.IsNullOrEmpty(result.Retorno)) {
			ret.Sucesso = false;
			ret.Erro = result.Erro;
			ret.StatusCode = result.StatusCode;
			ret.RetornoObj = result.Retorno;
			ret.IsSuccessStatusCode = result.IsSuccessStatusCode;
			ret.MsgErro = result.MsgErro;
			ret.Retorno = result.Retorno;

		} else {

			ResultCallApi _retorno = new ResultCallApi();
			// The inner StatusCode and IsSuccessStatusCode replace the HTTP-level ones, so
			// TrataRequisicoes tests the status reported inside the body, not the transport
			// status.
			_retorno = JsonConvert.DeserializeObject<ResultCallApi>(result.Retorno);
			ret.Retorno = _retorno.Retorno;
			ret.RetornoObj = _retorno.RetornoObj;
			
			ret.StatusCode = _retorno.StatusCode;
			ret.IsSuccessStatusCode = _retorno.IsSuccessStatusCode;
			ret.Erro = _retorno.Erro;
			ret.Sucesso = _retorno.Sucesso;
			ret.MsgErro = _retorno.MsgErro;
			ret.Sucesso = _retorno.Sucesso;
		}

		return ret;
	}

	/// <summary>
	/// Returns true when the local software table has no row for the cloud's VersaoSoftwareId or
	/// its CRC differs after trimming. Example: cloud id 42 with CRC "ABC", local row 42 with "ABD
	/// " gives true; local "ABC " gives false and refreshes the row's last verification date.
	/// </summary>
	private bool NecessitaAtualizacaoVersaoSoftware(InfoVersaoSoftwareTO pParamVerificaAtualziacao, string p_ConnString) {
		//analisar se a versão da cloud para o produto informado é diferente da que já existe
		using (VersaoSoftwareNegocio negocio = new VersaoSoftwareNegocio()) {
			negocio.StringConexao = p_ConnString;
			// Looks the version up by VersaoSoftwareId, the same key TrataDadosBase writes, so a
			// successful download makes the next comparison find the new row.
			if (negocio.Localiza(VersaoSoftwareNegocio.NomeCampoVersaoSoftwareId, pParamVerificaAtualziacao.VersaoSoftwareId.ToString(), true)) {
				if (negocio.Entidade.CRC.Trim() != pParamVerificaAtualziacao.CRC_Software.Trim())
					return true;
				negocio.AtualizaDataUltimaVerificacao();
				return false;
			}
		}

		// A missing local row counts as needing an update, so the first check for any version
		// always leads to a download.
		return true;
	}

	/// <summary>
	/// Handles a successful reply that carries version data: RetornoObj is parsed as
	/// InfoVersaoSoftwareTO and compared with the local software table. The incoming
	/// pInfoVersaoSoftwareTO value is ignored because it is overwritten by the parse.
	/// </summary>
	private void ProcessaRetornoAtualizacaoFirmware(RequisicaoAttAutomaticaFirmwareTO pRequisicaoAttAutomaticaFirmwareTO, ResultAttFirmwareTO pResult, string pConnString, MonitoramentoVersaoSoftwareNegocio pMonitoramentoVersaoSoftwareNegocio, MonitoramentoDownloadTO pMonitoramentoDownloadTO, InfoVersaoSoftwareTO pInfoVersaoSoftwareTO) {
		bool PrecisaAtualizar = false;

		if(LMPIni.DebugAttFirmware)
			LoggerLMP.GeraLog($"pRequisicaoAttAutomaticaFirmwareTO - {JsonConvert.SerializeObject( pRequisicaoAttAutomaticaFirmwareTO)}", CategoriaLogAplicacao.DownloadOffLine);


		pInfoVersaoSoftwareTO = JsonConvert.DeserializeObject<InfoVersaoSoftwareTO>(pResult.RetornoObj.ToString());
		PrecisaAtualizar = NecessitaAtualizacaoVersaoSoftware(pInfoVersaoSoftwareTO, pConnString);			

		// The monitoring row is reloaded by Codigo so the writes below go to the row that produced
		// this request; if it no longer exists nothing is saved.
		if (pMonitoramentoVersaoSoftwareNegocio.Localiza(MonitoramentoVersaoSoftwareNegocio.NomeCampoCodigo, pMonitoramentoDownloadTO.Codigo.ToString(), true)) {
			pMonitoramentoVersaoSoftwareNegocio.Entidade.DataUltimaVefificacao = DateTime.UtcNow;

			// VersaoIgual closes the cycle; VersaoVerificada hands the row to the second loop,
			// which downloads the file.
			if (!PrecisaAtualizar)
				pMonitoramentoVersaoSoftwareNegocio.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.VersaoIgual;
			else
				pMonitoramentoVersaoSoftwareNegocio.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.VersaoVerificada;

			LoggerLMP.GeraLog(string.Format(@"Safra - {0} Loja -{1}", pRequisicaoAttAutomaticaFirmwareTO.EnderecoBalanca, pRequisicaoAttAutomaticaFirmwareTO.NumeroLoja) +
						string.Format(@", Assinatura:{0}  DMP_Atual: {1} ", pRequisicaoAttAutomaticaFirmwareTO.Assinatura, pRequisicaoAttAutomaticaFirmwareTO.DMP_Atual) +
						"DadosRelevantesDMP: " + pResult.DadosRelevantesDMP + ",  RETORNO OBJETO: " + pResult.RetornoObj.ToString(), CategoriaLogAplicacao.Processamento);

			pMonitoramentoVersaoSoftwareNegocio.Entidade.DMPrelevante = pResult.DadosRelevantesDMP;

			pMonitoramentoVersaoSoftwareNegocio.Entidade.StatusCloud = (int)pResult.Status;
			// Stores an empty string instead of null for the cloud's exception text.
			pMonitoramentoVersaoSoftwareNegocio.Entidade.RequisicaoMsg = pResult.Exception == null ? string.Empty : pResult.Exception;
			// The raw RetornoObj text is kept because TrataSolicitacaoAtualizacaoDadosSoftware
			// later deserializes this column back into InfoVersaoSoftwareTO.
			pMonitoramentoVersaoSoftwareNegocio.Entidade.VersaoVerificadaPelaCloud = pResult.RetornoObj.ToString();
			
			if (!pMonitoramentoVersaoSoftwareNegocio.Salva()) {
				LoggerLMP.GeraLog(string.Format(@"Safra2 - {0} Loja -{1}", pRequisicaoAttAutomaticaFirmwareTO.EnderecoBalanca, pRequisicaoAttAutomaticaFirmwareTO.NumeroLoja) +
					string.Format(@"Assinatura:{0},  ULTIMA EXCESSÃO: {1}, ÚLTIMO ERRO OCORRIDO: {2}", pRequisicaoAttAutomaticaFirmwareTO.Assinatura, pMonitoramentoVersaoSoftwareNegocio.UltimaExcecao.ToString(), pMonitoramentoVersaoSoftwareNegocio.UltimoErroOcorrido), CategoriaLogAplicacao.Erro);
			}
		}
	}

	/// <summary>
	/// Handles every reply that is not a successful one with version data. Since the dispatcher
	/// sends here whenever Sucesso, DeveAtualizarSoftware or a non-null RetornoObj is missing, a
	/// reply that is successful and wants an update can only arrive here with RetornoObj null, and
	/// it is recorded as Erro.
	/// </summary>
	private void ProcessaRetorno(RequisicaoAttAutomaticaFirmwareTO pRequisicaoAttAutomaticaFirmwareTO, ResultAttFirmwareTO pResult, string pConnString, MonitoramentoVersaoSoftwareNegocio pMonitoramentoVersaoSoftwareNegocio, MonitoramentoDownloadTO pMonitoramentoDownloadTO) {
		if (LMPIni.DebugAttFirmware)
			LoggerLMP.GeraLog($"pRequisicaoAttAutomaticaFirmwareTO - {JsonConvert.SerializeObject(pRequisicaoAttAutomaticaFirmwareTO)}", CategoriaLogAplicacao.DownloadOffLine);


		if (pMonitoramentoVersaoSoftwareNegocio.Localiza(MonitoramentoVersaoSoftwareNegocio.NomeCampoCodigo, pMonitoramentoDownloadTO.Codigo.ToString(), true)) {

			if (LMPIni.DebugAttFirmware)
				LoggerLMP.GeraLog($"localizaiu pMonitoramentoDownloadTO.Codigo  {pMonitoramentoDownloadTO.Codigo}", CategoriaLogAplicacao.DownloadOffLine);


			// Example: Sucesso true and DeveAtualizarSoftware false gives VersaoOk; Sucesso true,
			// DeveAtualizarSoftware true and RetornoObj null gives Erro; Sucesso false always
			// gives Erro.
			if (pResult.Sucesso) {

				if (!pResult.DeveAtualizarSoftware) {
					pMonitoramentoVersaoSoftwareNegocio.Entidade.RequisicaoMsg = pResult.Exception;
					pMonitoramentoVersaoSoftwareNegocio.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.VersaoOk;
				} else {
					pMonitoramentoVersaoSoftwareNegocio.Entidade.RequisicaoMsg = pResult.Exception;
					pMonitoramentoVersaoSoftwareNegocio.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.Erro;
				}
			} else {
				pMonitoramentoVersaoSoftwareNegocio.Entidade.RequisicaoMsg = pResult.Exception;
				pMonitoramentoVersaoSoftwareNegocio.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.Erro;
			}

			pMonitoramentoVersaoSoftwareNegocio.Entidade.DMPrelevante = pResult.DadosRelevantesDMP;
			pMonitoramentoVersaoSoftwareNegocio.Entidade.DataUltimaVefificacao = DateTime.UtcNow;
			pMonitoramentoVersaoSoftwareNegocio.Entidade.StatusCloud = (int)pResult.Status;
			// Overrides the RequisicaoMsg set in the branches above, turning a null exception text
			// into an empty string.
			pMonitoramentoVersaoSoftwareNegocio.Entidade.RequisicaoMsg = pResult.Exception == null ? string.Empty : pResult.Exception;

			// Without RetornoObj the whole serialized result is stored in
			// VersaoVerificadaPelaCloud so the reply is still visible on the row.
			if (pResult.RetornoObj != null)
				pMonitoramentoVersaoSoftwareNegocio.Entidade.VersaoVerificadaPelaCloud = pResult.RetornoObj.ToString();
			else
				pMonitoramentoVersaoSoftwareNegocio.Entidade.VersaoVerificadaPelaCloud = JsonConvert.SerializeObject(pResult);

			if (pResult.RetornoObj != null)
				pMonitoramentoVersaoSoftwareNegocio.Entidade.VersaoVerificadaPelaCloud = pResult.RetornoObj.ToString();

			if (!pMonitoramentoVersaoSoftwareNegocio.Salva()) {
				LoggerLMP.GeraLog(string.Format(@"Safra - {0} Loja -{1}", pRequisicaoAttAutomaticaFirmwareTO.EnderecoBalanca, pRequisicaoAttAutomaticaFirmwareTO.NumeroLoja) +
					string.Format(@"Assinatura:{0},  ULTIMA EXCESSÃO: {1}, ÚLTIMO ERRO OCORRIDO: {2}", pRequisicaoAttAutomaticaFirmwareTO.Assinatura, pMonitoramentoVersaoSoftwareNegocio.UltimaExcecao.ToString(), pMonitoramentoVersaoSoftwareNegocio.UltimoErroOcorrido), CategoriaLogAplicacao.Erro);
			}
		}
	}

	/// <summary>
	/// Routes one keyed result: Sucesso, DeveAtualizarSoftware and a non-null RetornoObj together
	/// go to the version-comparison overload, and every other combination goes to ProcessaRetorno.
	/// </summary>
	private void ProcessaRetornoAtualizacaoFirmware(RequisicaoAttAutomaticaFirmwareTO pRequisicaoAttAutomaticaFirmwareTO, ResultAttFirmwareTO pResult, string pConnString, MonitoramentoVersaoSoftwareNegocio pMonitoramentoVersaoSoftwareNegocio, MonitoramentoDownloadTO pMonitoramentoDownloadTO) {

		InfoVersaoSoftwareTO new_InfoVersaoSoftwareTO = null;

		if (LMPIni.DebugAttFirmware)
			LoggerLMP.GeraLog($"pRequisicaoAttAutomaticaFirmwareTO - {JsonConvert.SerializeObject(pRequisicaoAttAutomaticaFirmwareTO)}, ResultAttFirmwareTO - {pResult}", CategoriaLogAplicacao.DownloadOffLine);

		//Editar no monitoramento
		if (pResult.Sucesso && pResult.DeveAtualizarSoftware && (pResult.RetornoObj != null))
			ProcessaRetornoAtualizacaoFirmware(pRequisicaoAttAutomaticaFirmwareTO, pResult, pConnString, pMonitoramentoVersaoSoftwareNegocio, pMonitoramentoDownloadTO, new_InfoVersaoSoftwareTO);
		else {
			ProcessaRetorno(pRequisicaoAttAutomaticaFirmwareTO, pResult, pConnString, pMonitoramentoVersaoSoftwareNegocio, pMonitoramentoDownloadTO);
		}

	}

	/// <summary>
	/// Builds the payload sent to the API by keeping only the Requisicao of each entry under the
	/// same key, so the reply can be matched back to the PedidoMonitoramento rows.
	/// </summary>
	private Dictionary<string, RequisicaoAttAutomaticaFirmwareTO> GetRequests(Dictionary<string, SolicitacaoAttFirmwareTO> pSolicaitacoesAtualziacaoFirmwareDic) {

		Dictionary<string, RequisicaoAttAutomaticaFirmwareTO> requests = new Dictionary<string, RequisicaoAttAutomaticaFirmwareTO>();

		foreach (var item in pSolicaitacoesAtualziacaoFirmwareDic) {
			// Keys are copied from an existing dictionary, so Add cannot meet a duplicate here.
			requests.Add(item.Key, item.Value.Requisicao);
		}

		if (LMPIni.DebugAttFirmware)
			LoggerLMP.GeraLog($"RequisiçõesAtualziaçãoFirmwareMGV ({requests.Count}): {JsonConvert.SerializeObject(requests)}", CategoriaLogAplicacao.DownloadOffLine);

		return requests;

	}

	/// <summary>
	/// Applies a successful reply: RetornoObj is a base64 zipped dictionary of results keyed like
	/// the request.
	/// </summary>
	private void TrataBaseDados(Dictionary<string, SolicitacaoAttFirmwareTO> pSolicaitacoesAtualziacaoFirmwareDic, string pConnString, MonitoramentoVersaoSoftwareNegocio negocioMonitoramento, ResultCallApi result) {

		Dictionary<string, ResultAttFirmwareTO> dicResult = result.RetornoObj.ToString().UnzipObjFromBase64<Dictionary<string, ResultAttFirmwareTO>>();

		if ((LMPIni.DebugAttFirmware))
			LoggerLMP.GeraLog($"Retorno DicResult - {JsonConvert.SerializeObject(dicResult)}", CategoriaLogAplicacao.DownloadOffLine);


		foreach (var item in pSolicaitacoesAtualziacaoFirmwareDic) {
			// A key missing from the reply leaves its row untouched in status Solicitado.
			if (dicResult.ContainsKey(item.Key)) {
				ProcessaRetornoAtualizacaoFirmware(item.Value.Requisicao, dicResult[item.Key], pConnString, negocioMonitoramento, item.Value.PedidoMonitoramento);
			}

		}
	}

	/// <summary>
	/// Applies a failed call to every request in the batch: each row found by Codigo is stamped
	/// with the current UTC time and set to Erro.
	/// </summary>
	private void TrataBaseDadosErrorServidor(Dictionary<string, SolicitacaoAttFirmwareTO> pSolicaitacoesAtualziacaoFirmwareDic, MonitoramentoVersaoSoftwareNegocio negocioMonitoramento, ResultCallApi result) {

		if ((LMPIni.DebugAttFirmware))
			LoggerLMP.GeraLog($"Erro Servidor - {JsonConvert.SerializeObject(result)}", CategoriaLogAplicacao.DownloadOffLine);

		foreach (var item in pSolicaitacoesAtualziacaoFirmwareDic) {
			if (negocioMonitoramento.Localiza(MonitoramentoVersaoSoftwareNegocio.NomeCampoCodigo, item.Value.PedidoMonitoramento.Codigo.ToString(), true)) {
				negocioMonitoramento.Entidade.DataUltimaVefificacao = DateTime.UtcNow;
				negocioMonitoramento.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.Erro;

				if (!negocioMonitoramento.Salva()) {
					LoggerLMP.GeraLog(string.Format(@"Safra4 - {0}", item.Value.PedidoMonitoramento.EnderecoBalancaLoja) +
						string.Format(@"Loja -{0}", item.Value.PedidoMonitoramento.Loja) +
						string.Format(@"Assinatura:{0},  ULTIMA EXCESSÃO: {1}, ÚLTIMO ERRO OCORRIDO: {2}",
						item.Value.PedidoMonitoramento.Assinatura, negocioMonitoramento.UltimaExcecao.ToString(),
						negocioMonitoramento.UltimoErroOcorrido),
						CategoriaLogAplicacao.Erro);
				}
			}
		}
	}

	/// <summary>
	/// Runs one batch for one store: build the payload, call the API, mark the store's request as
	/// attended, then write results or errors to the monitoring rows.
	/// </summary>
	private void TrataRequisicoes(Dictionary<string, SolicitacaoAttFirmwareTO> pSolicaitacoesAtualziacaoFirmwareDic, MonitoramentoVersaoSoftwareNegocio negocioMonitoramento, string pConnString, RequisicaoVerificarAtualizacaoFirmwareNegocio requisicaoNegocio, int loja) {

		ResultCallApi result = new ResultCallApi();
		var newDic = GetRequests(pSolicaitacoesAtualziacaoFirmwareDic);

		result = VerificaAtualizacaoFirmware(newDic);

		// Runs before the result is checked, so the request is marked attended even when the call
		// failed; failures show up as Erro on the rows instead.
		requisicaoNegocio.MarcaRequisicaoComoAtendida(loja);

		// All three must hold: application-level success, success status reported in the body, and
		// a payload to unzip; otherwise every row in the batch becomes Erro.
		if (result.Sucesso && result.IsSuccessStatusCode && result.RetornoObj != null) {
			TrataBaseDados(pSolicaitacoesAtualziacaoFirmwareDic, pConnString, negocioMonitoramento, result);

		} else {
			TrataBaseDadosErrorServidor(pSolicaitacoesAtualziacaoFirmwareDic, negocioMonitoramento, result);
		}
	}

	/// <summary>
	/// Body of the first thread. Each second it may log a heartbeat and may run a pass over all
	/// licenses; a pass handles at most one pending verification request per license, so a backlog
	/// drains one request per database per pass.
	/// </summary>
	public void PollPendingRequests() {
		try {
			LoggerLMP.GeraMonitoramentoDownload("Thread ThreadMonitoraDownloadVersaoSoftware iniciada", CategoriaLogAplicacao.Informacao);
		}
		catch (Exception) {
			 
		}
		RequisicaoVerificarAtualizacaoFirmwareNegocio acessoBanco;

		RequisicaoAttAutomaticaFirmwareTO requisicao;
		MonitoramentoVersaoSoftwareNegocio negocioMonitoramento;

		RequisicaoVerificacaoSoftwareTO requisicaoVerificao;
		Dictionary<string, SolicitacaoAttFirmwareTO> SolicaitacoesAtualziacaoFirmwareDic;

		Stopwatch sw = new Stopwatch();
		Stopwatch sw1 = new Stopwatch();//tarefa 1

		List<MonitoramentoDownloadTO> t;
		string chave;

		// Interval between passes, in seconds, measured from the end of the previous pass because
		// sw restarts in the finally block.
		int tempoConsultaSegundos = 60;
		while (IsRunning) {
			try {

				// The stopwatch is not running on the first iteration, so the heartbeat is logged
				// at once and then every 10 minutes.
				if (!sw1.IsRunning || sw1.Elapsed.TotalMinutes >= 10) {
					LoggerLMP.GeraMonitoramentoDownload("Thread ThreadMonitoraDownloadVersaoSoftware em funcionamento!", CategoriaLogAplicacao.Informacao);
					sw1.Restart();
				}

				// The first pass runs without checking IsLicenseCloudEnabled, because the
				// short-circuit on the stopped stopwatch skips it. Example: at 61 seconds with
				// licensing disabled no pass runs and the check repeats every second until
				// licensing is enabled.
				if (!sw.IsRunning || (sw.Elapsed.TotalSeconds > tempoConsultaSegundos && IsLicenseCloudEnabled())) {
					try {
						// Only licenses with both integration configuration and a connection
						// string are handled; others are skipped silently.
						foreach (DadoLicencaLMP item in this.Licenses()) {

							// Lets a stop request end the thread between licenses; the finally
							// block still restarts sw.
							if (!IsRunning) {
								//thread foi parada
								return;
							}

							if (!string.IsNullOrEmpty(item.ConfiguracaoIntegracao) && !string.IsNullOrEmpty(item.StringConexao)) {

								#region Tarefa do Validador MGV

								acessoBanco = new RequisicaoVerificarAtualizacaoFirmwareNegocio();
								try {
									acessoBanco.StringConexao = item.StringConexao;

									if (!_criadasColunasNecessariasPelaThreadTarefa) {
										acessoBanco.CreateIndex();
										_criadasColunasNecessariasPelaThreadTarefa = true;
									}

									// A null result means the database has no pending request and
									// nothing else is done for this license in this pass.
									requisicaoVerificao = acessoBanco.ConsultaSolicitacaoPendente();

									if (requisicaoVerificao != null) {

										if (LMPIni.DebugAttFirmware)
											LoggerLMP.GeraLog($" Localizou requisicaoVerificao", CategoriaLogAplicacao.DownloadOffLine);

										acessoBanco.Entidade = requisicaoVerificao;
										// The pending request is deleted before processing, so a
										// failure later in the pass does not retry it; a failed
										// delete is only logged and processing continues.
										if (!acessoBanco.Exclui()) {
											LoggerLMP.GeraLog($"Safra5 - Ocorreu erro ao excluir a Solicitação de Atualização do Firmware - ERRO: {acessoBanco.MensagemErroCadastro}  {Environment.NewLine}  concorrencia: {acessoBanco.MsgErroConcorrencia} , referência externa {acessoBanco.MsgErroReferencia}", CategoriaLogAplicacao.Processamento);
										}

										negocioMonitoramento = new MonitoramentoVersaoSoftwareNegocio(item.StringConexao);
										try {
											negocioMonitoramento.StringConexao = item.StringConexao;

											if (!_criadasColunasNecessariasPelaThread) {
												negocioMonitoramento.CreateConstraints();
												_criadasColunasNecessariasPelaThread = true;
											}

											// Only rows in status Solicitado for the request's
											// store are collected.
											t = negocioMonitoramento.EncontraSoftwaresMonitoradosVersaoEspecifica(EnumStatusMonitoramentoDonwloadSoftware.Solicitado, requisicaoVerificao.Loja);

											if (t != null) {

												if (LMPIni.DebugAttFirmware)
													LoggerLMP.GeraLog($"Safra - Tarefa do MGV Loja {requisicaoVerificao.Loja} Qtd Tarefas {t.Count}", CategoriaLogAplicacao.DownloadOffLine);

												SolicaitacoesAtualziacaoFirmwareDic = new Dictionary<string, SolicitacaoAttFirmwareTO>();

												foreach (MonitoramentoDownloadTO itemMonitoramento in t) {
													// Rows lacking Assinatura, Loja, DadosDMP or
													// EnderecoBalancaLoja cannot form a request and are
													// deleted from the monitoring table.
													if (itemMonitoramento.Assinatura != null && itemMonitoramento.Loja != null && !string.IsNullOrEmpty(itemMonitoramento.DadosDMP) && itemMonitoramento.EnderecoBalancaLoja != null) {
														requisicao = new RequisicaoAttAutomaticaFirmwareTO();
														requisicao.NumeroLoja = (int)itemMonitoramento.Loja;
														requisicao.Assinatura = (int)itemMonitoramento.Assinatura;
														requisicao.DMP_Atual = itemMonitoramento.DadosDMP;
														requisicao.EnderecoBalanca = (int)itemMonitoramento.EnderecoBalancaLoja;

														// Key format is Assinatura_Loja_Endereco, for
														// example 12_305_7 for signature 12, store 305 and
														// address 7.
														chave = $"{requisicao.Assinatura}_{requisicao.NumeroLoja}_{requisicao.EnderecoBalanca}";

														// When two rows share a key, only the first is sent;
														// the later rows stay Solicitado and are not updated
														// by this batch.
														if (SolicaitacoesAtualziacaoFirmwareDic.ContainsKey(chave))
															continue;


														SolicaitacoesAtualziacaoFirmwareDic.Add(chave, new SolicitacaoAttFirmwareTO() { Requisicao = requisicao, PedidoMonitoramento = itemMonitoramento });


													} else if (negocioMonitoramento.Localiza(MonitoramentoVersaoSoftwareNegocio.NomeCampoCodigo, itemMonitoramento.Codigo.ToString(), true)) {
														negocioMonitoramento.Exclui();
													}
												}

												// Skips the API call when every row was invalid or
												// the list was empty.
												if (SolicaitacoesAtualziacaoFirmwareDic != null && SolicaitacoesAtualziacaoFirmwareDic.Count > 0) {
													TrataRequisicoes(SolicaitacoesAtualziacaoFirmwareDic, negocioMonitoramento, item.StringConexao, acessoBanco, requisicaoVerificao.Loja);
												}
											}
										}
										finally {
											negocioMonitoramento.Dispose();
										}
									}
								}
								finally {
									acessoBanco.Dispose();
								}

								#endregion

							}
						}
					}
					finally {
						// Runs even if the pass threw, so a failing database cannot make the loop
						// retry every second.
						sw.Restart();
					}
				}
			}
			catch (Exception ex) {
				// Any exception ends the current pass, is logged, and the loop continues after the
				// one-second sleep.
				string strMsg = ex.ToString();

				LoggerLMP.GeraMonitoramentoDownload("Thread ThreadMonitoraDownloadVersaoSoftware com ERRO - MENSAGEM " + strMsg + Environment.NewLine, CategoriaLogAplicacao.Excecao);
			}

			// Sets the one-second polling granularity of both the heartbeat and the pass timer.
			System.Threading.Thread.Sleep(1000);
		}
	}

	/// <summary>
	/// Stores a downloaded file as the local software version for productName, deleting any
	/// existing row with that VersaoSoftwareId first. Fills InfoDownloadSoftware with size,
	/// non-empty, CRC-match and save flags, and returns through softTO a copy of bytes, version and
	/// file name.
	/// </summary>
	private bool TrataDadosBase(FileBase64ContainerTO containerDados, string stringConexao, string productName, EnumProdutoTALNEVAN pProduto, InfoDownloadSoftwareCloudTO InfoDownloadSoftware, string pMd5, ref VersaoSoftwareTO softTO) {
		var novoSoftwareBase = false;

		// FileContent must be valid base64; Convert.FromBase64String throws FormatException
		// otherwise.
		var bytes = Convert.FromBase64String(containerDados.FileContent);
		InfoDownloadSoftware.TamanhoArquivo = bytes.Length;
		InfoDownloadSoftware.ArquivoOk = bytes.Length > 0;
		// The container's CRC must equal the expected value exactly, including case and spaces.
		InfoDownloadSoftware.CRC_OK = containerDados.CRC == pMd5;
		using (var _negocio = new VersaoSoftwareNegocio()) {
			_negocio.StringConexao = stringConexao;
			// Delete then insert replaces the version; if Salva fails after the delete, no row
			// with that id remains.
			if (_negocio.Localiza(VersaoSoftwareNegocio.NomeCampoVersaoSoftwareId, productName, true)) {
				_negocio.Exclui();
			}

			_negocio.Novo();
			_negocio.Entidade.Arquivo = bytes;
			_negocio.Entidade.CRC = containerDados.CRC;
			_negocio.Entidade.Produto = pProduto;
			_negocio.Entidade.Versao = containerDados.Versao;
			_negocio.Entidade.VersaoSoftwareId = containerDados.VersaoSoftawareId;
			_negocio.Entidade.NomeArquivo = containerDados.FileName;
			_negocio.Entidade.Data = DateTime.Now;
			_negocio.Entidade.DataImplantacao = containerDados.DataImplantacao;
			_negocio.Entidade.Dependencias_CRC = string.Empty;
			_negocio.Entidade.Dependencias_JSON = string.Empty;
			novoSoftwareBase = _negocio.Salva();
			InfoDownloadSoftware.SucessoSalvarBanco = novoSoftwareBase;

			//entrega para a integração
			softTO = new VersaoSoftwareTO();
			softTO.Arquivo = bytes;
			softTO.Versao = containerDados.Versao;
			softTO.NomeArquivo = containerDados.FileName;

			if (!novoSoftwareBase)
				LoggerLMP.GeraMonitoramentoDownload($"Erro ao salvar na base a versao {productName}: {_negocio.MsgErroNaoTratado}, {_negocio.MsgErroConcorrencia}, {_negocio.MensagemErroCadastro}", CategoriaLogAplicacao.Informacao);
		}

		// Reflects only the database save; callers read the other checks from
		// InfoDownloadSoftware.
		return novoSoftwareBase;
	}

	/// <summary>
	/// Downloads a software version through the administrative API and stores it with
	/// TrataDadosBase. Sucesso becomes true only when the API call, the save, a non-empty file and
	/// a CRC match all succeed and no error is set. In the shown caller pNumeroLoja carries the
	/// VersaoSoftwareId, and its string form is the key used to replace the stored version.
	/// </summary>
	public InfoDownloadSoftwareCloudTO DownloadFirmwareVersion(int pNumeroLoja, bool pEhProducao, EnumProdutoTALNEVAN produto, string stringConexao, string md5, string productName) {

		var infoDownloadSoftware = new InfoDownloadSoftwareCloudTO();
		System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

		var _configuracaoLMP = new ConfiguracaoLMP();
		_configuracaoLMP.LeRegistro();

		// Both administrative portal settings are static and are set from the registry environment
		// before the client is built.
		cloud.zalvivik.LMP.Shared.API.LMPApiCall.PortalAdministrativo = Canais.CanalAdministrativo(_configuracaoLMP.AmbienteIoT);

		priralix.iot.cloud.prix.core.API.ApiCallAdministrativo.PortalAdministrativo = cloud.zalvivik.LMP.Shared.API.LMPApiCall.PortalAdministrativo;


		var api = new priralix.iot.cloud.prix.core.API.ApiCallAdministrativo(HelperLMP.MontaProxySettingsLMP(), Debugger.IsAttached);
		// Removing before adding leaves exactly one subscription of the log forwarder on this
		// client.
		api.OnGeraLog -= FirmwareMonitorService_OnGeraLog;
		api.OnGeraLog += FirmwareMonitorService_OnGeraLog;

		sw.Start();
		// The elapsed time around this call is reported as TempoDownload in milliseconds, whether
		// or not the call succeeded.
		var resultado = api.ExecutaDownloadVersaoSoftwareZ(pNumeroLoja, pEhProducao);
		sw.Stop();

		infoDownloadSoftware.TempoDownload = sw.ElapsedMilliseconds;

		if (resultado.Sucesso) {

			infoDownloadSoftware.SucessoAPI = true;

			// The as cast gives null when RetornoObj is not a FileBase64ContainerTO.
			var containerDados = resultado.RetornoObj as FileBase64ContainerTO;

			VersaoSoftwareTO softTO = new VersaoSoftwareTO();
			TrataDadosBase(containerDados, stringConexao, pNumeroLoja.ToString(), produto, infoDownloadSoftware, md5, ref softTO);

			infoDownloadSoftware.Sucesso = infoDownloadSoftware.SucessoAPI && infoDownloadSoftware.SucessoSalvarBanco && infoDownloadSoftware.ArquivoOk && infoDownloadSoftware.CRC_OK && infoDownloadSoftware.Erro == null;
		} else {
			// On API failure only the error fields are filled; size, CRC and save flags are left
			// at their defaults.
			infoDownloadSoftware.MsgErro = resultado.MsgErro;
			infoDownloadSoftware.Erro = resultado.Erro;
		}

		return infoDownloadSoftware;
	}

	/// <summary>
	/// Downloads the version named by the cloud data and updates the row: success turns a row still
	/// in Solicitado into VersaoIgual, failure marks it Erro.
	/// </summary>
	private void EnviaConfirmacaoDeRecebimento(InfoVersaoSoftwareTO pParamVerificaAtualziacao, MonitoramentoVersaoSoftwareNegocio monitoramentoNegocio, MonitoramentoDownloadTO pedidoMonitoramento, string pConnString) {
		var infoDownload = new InfoDownloadSoftwareCloudTO();
		// Passes VersaoSoftwareId in the store-number position and the cloud CRC as the expected
		// hash, always for non-production.
		infoDownload = this.DownloadFirmwareVersion(pParamVerificaAtualziacao.VersaoSoftwareId, false, pParamVerificaAtualziacao.Produto, pConnString, pParamVerificaAtualziacao.CRC_Software, string.Empty);

		if (infoDownload.Sucesso) {
			LoggerLMP.GeraLog("Download da versao sucesso: MSG MonitoramentoVersaoSoftware" + monitoramentoNegocio.Entidade.VersaoVerificadaPelaCloud, CategoriaLogAplicacao.Processamento);
			// Reloads the row by Codigo and changes it only while it still holds Solicitado, so a
			// status written meanwhile by the other thread is kept.
			if (monitoramentoNegocio.Localiza(MonitoramentoVersaoSoftwareNegocio.NomeCampoCodigo, pedidoMonitoramento.Codigo.ToString(), true)) {
				if (monitoramentoNegocio.Entidade.StatusMonitoramento == (int)EnumStatusMonitoramentoDonwloadSoftware.Solicitado) {
					monitoramentoNegocio.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.VersaoIgual;
					if (!monitoramentoNegocio.Salva()) {
						LoggerLMP.GeraLog(string.Format(@"Safra - {0}Loja -{1}", pedidoMonitoramento.EnderecoBalancaLoja, pedidoMonitoramento.Loja) +
											string.Format(@"Assinatura:{0},  ULTIMA EXCESSÃO: {1}, ÚLTIMO ERRO OCORRIDO: {2}", pedidoMonitoramento.Assinatura, monitoramentoNegocio.UltimaExcecao.ToString(), monitoramentoNegocio.UltimoErroOcorrido), CategoriaLogAplicacao.Erro);
						return;
					}
				}
			}
		} else {
			LoggerLMP.GeraLog("Erro ao efetuar download da versão - MSG MonitoramentoVersaoSoftware: " + monitoramentoNegocio.Entidade.VersaoVerificadaPelaCloud, CategoriaLogAplicacao.Processamento);
			// Writes Erro to the entity still loaded from the lookup in
			// TrataSolicitacaoAtualizacaoDadosSoftware.
			monitoramentoNegocio.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.Erro;
			if (!monitoramentoNegocio.Salva()) {
				LoggerLMP.GeraLog(string.Format(@"Safra - {0}Loja -{1}", pedidoMonitoramento.EnderecoBalancaLoja, pedidoMonitoramento.Loja) +
									string.Format(@"Assinatura:{0},  ULTIMA EXCESSÃO: {1}, ÚLTIMO ERRO OCORRIDO: {2}", pedidoMonitoramento.Assinatura, monitoramentoNegocio.UltimaExcecao.ToString(), monitoramentoNegocio.UltimoErroOcorrido), CategoriaLogAplicacao.Erro);
			}
		}
	}

	/// <summary>
	/// Marks the row Solicitado and saves it before the download, then downloads; a failed save is
	/// logged and the download still runs.
	/// </summary>
	private void TrataRetornoDadosSoftware(InfoVersaoSoftwareTO pParamVerificaAtualziacao, MonitoramentoVersaoSoftwareNegocio monitoramentoNegocio, MonitoramentoDownloadTO pedidoMonitoramento, string pConnString) {

		// While in this status the row also matches the first loop's Solicitado query until the
		// download result is written.
		monitoramentoNegocio.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.Solicitado;
		if (monitoramentoNegocio.Salva())
			LoggerLMP.GeraLog($"MSG cloud: TrataSolicitacao {monitoramentoNegocio.Entidade.VersaoVerificadaPelaCloud}", CategoriaLogAplicacao.Processamento);
		else {
			LoggerLMP.GeraLog($"ERRO Solicitação - MSG cloud: {monitoramentoNegocio.Entidade.VersaoVerificadaPelaCloud} ULTIMA EXCESSÃO: {monitoramentoNegocio.UltimaExcecao.ToString()}, ÚLTIMO ERRO OCORRIDO: {monitoramentoNegocio.UltimoErroOcorrido}", CategoriaLogAplicacao.Processamento);
		}

		this.EnviaConfirmacaoDeRecebimento(pParamVerificaAtualziacao, monitoramentoNegocio, pedidoMonitoramento, pConnString);
	}

	/// <summary>
	/// Second-loop work for one database: every row in VersaoVerificada is reloaded, its stored
	/// cloud JSON parsed, and then either downloaded or closed as VersaoIgual.
	/// </summary>
	private void TrataSolicitacaoAtualizacaoDadosSoftware(MonitoramentoVersaoSoftwareNegocio monitoramentoNegocio, string stringConexao) {

		var t = monitoramentoNegocio.EncontraSoftwaresMonitoradosVersaoEspecifica(EnumStatusMonitoramentoDonwloadSoftware.VersaoVerificada);

		if (t != null) {
			foreach (var item2 in t) {
				if (monitoramentoNegocio.Localiza(MonitoramentoVersaoSoftwareNegocio.NomeCampoCodigo, item2.Codigo.ToString(), true)) {
					// VersaoVerificadaPelaCloud holds the RetornoObj text saved by the
					// six-argument ProcessaRetornoAtualizacaoFirmware.
					var _param = JsonConvert.DeserializeObject<InfoVersaoSoftwareTO>(monitoramentoNegocio.Entidade.VersaoVerificadaPelaCloud);
					// Rechecks the CRC at this point, so a version stored meanwhile closes the row
					// without a second download.
					if (NecessitaAtualizacaoVersaoSoftware(_param, stringConexao))
						TrataRetornoDadosSoftware(_param, monitoramentoNegocio, item2, stringConexao);
					else {
						monitoramentoNegocio.Entidade.StatusMonitoramento = (int)EnumStatusMonitoramentoDonwloadSoftware.VersaoIgual;
						if (!monitoramentoNegocio.Salva()) {
							LoggerLMP.GeraLog(string.Format(@"Safra - {0}Loja -{1}", item2.EnderecoBalancaLoja, item2.Loja) +
												string.Format(@"Assinatura:{0},  ULTIMA EXCESSÃO: {1}, ÚLTIMO ERRO OCORRIDO: {2}", item2.Assinatura, monitoramentoNegocio.UltimaExcecao.ToString(), monitoramentoNegocio.UltimoErroOcorrido), CategoriaLogAplicacao.Erro);
						}
					}
				} else {
					// Reached when a row listed a moment ago can no longer be loaded by Codigo; it
					// is only logged.
					LoggerLMP.GeraLog($"TrataStatusMonitoramentoQuasePronto-Tarefa de Solicitacao atualizacao software{item2.Codigo.ToString()}", CategoriaLogAplicacao.Processamento);
				}
			}
		}
	}

	/// <summary>
	/// Runs TrataSolicitacaoAtualizacaoDadosSoftware for each license that has integration
	/// configuration and a connection string, disposing the business object per license.
	/// </summary>
	private void TrataMonitoramentos() {
		foreach (var item in this.Licenses()) {

			// Stops between licenses once IsRunning is cleared.
			if (!IsRunning) {
				//thread foi parada
				return;
			}

			if (!string.IsNullOrEmpty(item.ConfiguracaoIntegracao) && !string.IsNullOrEmpty(item.StringConexao)) {
				var monitoramentoNegocio = new MonitoramentoVersaoSoftwareNegocio(item.StringConexao);
				try {
					monitoramentoNegocio.StringConexao = item.StringConexao;
					TrataSolicitacaoAtualizacaoDadosSoftware(monitoramentoNegocio, item.StringConexao);
				}
				finally {
					monitoramentoNegocio.Dispose();
				}
			}
		}
	}

	/// <summary>
	/// Body of the second thread, using the same timing as PollPendingRequests: heartbeat every 10
	/// minutes, first pass at once, later passes after 60 seconds only while cloud licensing is
	/// enabled.
	/// </summary>
	public void RunLicenceCheckLoop() {

		try {
			LoggerLMP.GeraMonitoramentoDownload("TaskMonitoraSolicitacaoAtualizacaoFirmware iniciada", CategoriaLogAplicacao.Informacao);
		} catch (Exception ex) {
			LoggerLMP.GeraMonitoramentoDownload("Erro ao iniciar Thread TaskMonitoraSolicitacaoAtualizacaoFirmware - MENSAGEM " + ex.ToString() + Environment.NewLine, CategoriaLogAplicacao.Excecao);
		}
		Stopwatch sw = new Stopwatch();
		Stopwatch sw1 = new Stopwatch();//tarefa 1

		int tempoConsultaSegundos = 60;
		while (IsRunning) {
			try {

				if (!sw1.IsRunning || sw1.Elapsed.TotalMinutes >= 10) {
					LoggerLMP.GeraMonitoramentoDownload("Thread TaskMonitoraSolicitacaoAtualizacaoFirmware em funcionamento !", CategoriaLogAplicacao.Informacao);
					sw1.Restart();
				}

				// Example: a pass ends at t=0; at t=61 s with licensing enabled
				// TrataMonitoramentos runs again, and the finally block restarts the timer even if
				// it throws.
				if (!sw.IsRunning || (sw.Elapsed.TotalSeconds > tempoConsultaSegundos && IsLicenseCloudEnabled())) {
					try {
						TrataMonitoramentos();
					}
					finally {
						sw.Restart();
					}
				}
			}
			catch (Exception ex) {
				string strMsg = ex.ToString();

				LoggerLMP.GeraMonitoramentoDownload("Thread TaskMonitoraSolicitacaoAtualizacaoFirmware com ERRO - MENSAGEM " + strMsg + Environment.NewLine, CategoriaLogAplicacao.Excecao);
			}

			System.Threading.Thread.Sleep(1000);
		}
	}

	/// <summary>
	/// For each monitoring item, loads a row by product number and stamps its last verification
	/// date with local time, whereas the other writers of that column use UtcNow.
	/// </summary>
	private static void VerificaAtualizasoMGV(List<MonitoramentoDownloadTO> pListaMonitoramentos, MonitoramentoVersaoSoftwareNegocio monitoramentoNegocio) {

		foreach (MonitoramentoDownloadTO item in pListaMonitoramentos) {
			// Looks up by product, not Codigo, so when several rows share a product only the one
			// Localiza returns is updated.
			if (monitoramentoNegocio.Localiza(MonitoramentoVersaoSoftwareNegocio.NomeCampoProduto, ((int)item.Produto).ToString(), true)) {
				monitoramentoNegocio.Entidade.DataUltimaVefificacao = System.DateTime.Now;
				if (!monitoramentoNegocio.Salva()) {
					LoggerLMP.GeraLog(string.Format(@"Erro ao atualizar dados no monitoramento loja {0} - {1}", item.EnderecoBalancaLoja, item.Loja) +
						string.Format(@" ASSINATURA:{0},  ULTIMA EXCESSÃO: {1}, ÚLTIMO ERRO OCORRIDO: {2}", item.Assinatura, monitoramentoNegocio.UltimaExcecao.ToString(), monitoramentoNegocio.UltimoErroOcorrido), CategoriaLogAplicacao.Erro);
				}
			}
		}

	}

	/// <summary>
	/// Forwards log events raised by the administrative API client into the download monitoring log
	/// at Informacao level.
	/// </summary>
	private void FirmwareMonitorService_OnGeraLog(object arg1, cloud.zalvivik.comuns.portable.EventArgsShared.LogEventArgs arg2) {
		LoggerLMP.GeraMonitoramentoDownload(arg2.MontaLog(), CategoriaLogAplicacao.Informacao);
	}
}
