/*
 * Wraps a set of HTTP endpoints in static methods. Each method builds a request object, resolves
 * the URL with RetornaUrlApiLocal and sends it through MetodosShared.ExecPostAPI, or through
 * ExecGetAPI in one case. Every call reads the same static settings: Portal, ProxySettings,
 * InstallationId and TimeOutDownloadEmSegundos. These must be assigned before the first call, and
 * any change affects every later call from any caller. Most methods then unwrap a DadosRetornoAPI
 * envelope from the response body, copying Sucesso (and in some methods MsgErro) onto the result
 * and putting the payload string in Retorno or RetornoObj. Each method returns the same
 * ResultCallApi instance the HTTP helper produced.
 */
using System.Collections.Generic;
using System.Diagnostics;
using cloud.zalvivik.comuns.portable.Enums;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.API;

public class ApiCallAdmFenleLor
{
	/// <summary>
	/// Default of 600 seconds, passed unchanged as the timeout argument of every HTTP call in this
	/// class until reassigned through the property.
	/// </summary>
	private static int _timeOutDownloadEmSegundos = 600;

	/// <summary>
	/// Starts as an empty string rather than null, so RetornaUrlApiLocal's ToUpper does not throw
	/// before configuration. Without a debugger, an empty Portal yields a URL that is just "api"
	/// plus the endpoint.
	/// </summary>
	private static string _portal = string.Empty;

	/// <summary>
	/// Public field handed to every ExecPostAPI and ExecGetAPI call in this class; whatever it
	/// holds, including null, is passed through unchanged.
	/// </summary>
	public static ProxySettingsTO ProxySettings;

	/// <summary>
	/// Null until assigned; it is passed as the last argument of every HTTP call here.
	/// </summary>
	private static string _installationId;

	public static int TimeOutDownloadEmSegundos
	{
		get
		{
			return _timeOutDownloadEmSegundos;
		}
		set
		{
			_timeOutDownloadEmSegundos = value;
		}
	}

	public static string Portal
	{
		get
		{
			return _portal;
		}
		set
		{
			_portal = value;
		}
	}

	public static string InstallationId
	{
		get
		{
			return _installationId;
		}
		set
		{
			_installationId = value;
		}
	}

	private static string RetornaUrlApiLocal(string endPoint, bool concatenaApi)
	{
		string api = string.Empty;
		if (concatenaApi)
		{
			api = "api";
		}
		string host = Portal;
		// With a debugger attached, the configured Portal is no longer used as the host text. A
		// Portal without the API. prefix then yields "api.localhost" + "api" + endPoint, for
		// example "api.localhostapi/r/x".
		if (Debugger.IsAttached)
		{
			host = "api.localhost";
		}
		// The test reads Portal but Substring reads host. The prefix "API." is matched ignoring
		// case, and the first four characters are dropped to form the "adm." host. For example,
		// Portal "api.x.com" gives "adm.x.com". Under a debugger "api.localhost" gives
		// "adm.localhost". Portal must not be null, or ToUpper throws.
		if (Portal.ToUpper().StartsWith("API."))
		{
			host = "adm." + host.Substring(4);
		}
		return host + api + endPoint;
	}

	/// <summary>
	/// Sends only MacAddress. The unwrap runs only on an HTTP success with a non-empty body;
	/// otherwise the result comes back exactly as ExecPostAPI set it. When the envelope's Sucesso
	/// is false, Retorno keeps the raw JSON text and MsgErro carries the server's message. A body
	/// that is not valid JSON makes DeserializeObject throw out of this method.
	/// </summary>
	public static ResultCallApi ExecutaApiObtemAcoesTesteManufatura(string macAddress)
	{
		IdentificadorBasisTO content = new IdentificadorBasisTO
		{
			MacAddress = macAddress
		};
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/epsonprix/RegistroManufatura/ExisteTestesBurnInPendentes", concatenaApi: true), content, 3, TimeOutDownloadEmSegundos, validaHint: false, false, string.Empty, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			DadosRetornoAPI dadosRetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCallApi.Retorno);
			resultCallApi.Sucesso = dadosRetornoAPI.Sucesso;
			resultCallApi.MsgErro = dadosRetornoAPI.MsgErro;
			if (resultCallApi.Sucesso)
			{
				resultCallApi.Retorno = dadosRetornoAPI.RetornoString;
			}
		}
		return resultCallApi;
	}

	/// <summary>
	/// macAddress defaults to an empty string rather than null, so callers that omit it send an
	/// empty MacAddress next to Solicitante. The response handling is the same as in
	/// ExecutaApiObtemAcoesTesteManufatura.
	/// </summary>
	public static ResultCallApi ExecutaApiObtemAcoesTesteBurnIn(string solicitante, string macAddress = "")
	{
		IdentificadorBasisTO content = new IdentificadorBasisTO
		{
			Solicitante = solicitante,
			MacAddress = macAddress
		};
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/epsonprix/RegistroManufatura/ObtemAcoesPendentes", concatenaApi: true), content, 3, TimeOutDownloadEmSegundos, validaHint: false, false, string.Empty, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			DadosRetornoAPI dadosRetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCallApi.Retorno);
			resultCallApi.Sucesso = dadosRetornoAPI.Sucesso;
			resultCallApi.MsgErro = dadosRetornoAPI.MsgErro;
			if (resultCallApi.Sucesso)
			{
				resultCallApi.Retorno = dadosRetornoAPI.RetornoString;
			}
		}
		return resultCallApi;
	}

	/// <summary>
	/// The enum status is sent as its integer value in StatusReferencia, so renumbering
	/// EnumSituacaoAcaoManufatura members changes what the server receives. The caller is
	/// identified by Solicitante, while the Manufatura variants identify it by MacAddress.
	/// </summary>
	public static ResultCallApi ExecutaApiInformaStatusAcaoBurnIn(string solicitante, long codigo, EnumSituacaoAcaoManufatura status)
	{
		IdentificadorBasisTO content = new IdentificadorBasisTO
		{
			Solicitante = solicitante,
			CodigoReferencia = codigo,
			StatusReferencia = (int)status
		};
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/epsonprix/RegistroManufatura/AtualizaEstadoAcaoBurnIn", concatenaApi: true), content, 3, TimeOutDownloadEmSegundos, validaHint: false, false, string.Empty, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			DadosRetornoAPI dadosRetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCallApi.Retorno);
			resultCallApi.Sucesso = dadosRetornoAPI.Sucesso;
			resultCallApi.MsgErro = dadosRetornoAPI.MsgErro;
			if (resultCallApi.Sucesso)
			{
				resultCallApi.Retorno = dadosRetornoAPI.RetornoString;
			}
		}
		return resultCallApi;
	}

	/// <summary>
	/// Same as the Acao call but takes an int codigo and an EnumSituacaoTesteManufatura. The int
	/// widens implicitly into CodigoReferencia, which also accepts the long values used by the
	/// other methods.
	/// </summary>
	public static ResultCallApi ExecutaApiInformaStatusTesteBurnIn(string solicitante, int codigo, EnumSituacaoTesteManufatura status)
	{
		IdentificadorBasisTO content = new IdentificadorBasisTO
		{
			Solicitante = solicitante,
			CodigoReferencia = codigo,
			StatusReferencia = (int)status
		};
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/epsonprix/RegistroManufatura/AtualizaEstadoTesteBurnIn", concatenaApi: true), content, 3, TimeOutDownloadEmSegundos, validaHint: false, false, string.Empty, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			DadosRetornoAPI dadosRetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCallApi.Retorno);
			resultCallApi.Sucesso = dadosRetornoAPI.Sucesso;
			resultCallApi.MsgErro = dadosRetornoAPI.MsgErro;
			if (resultCallApi.Sucesso)
			{
				resultCallApi.Retorno = dadosRetornoAPI.RetornoString;
			}
		}
		return resultCallApi;
	}

	/// <summary>
	/// Identifies the device by MacAddress instead of Solicitante. codigo and the integer cast of
	/// status fill CodigoReferencia and StatusReferencia.
	/// </summary>
	public static ResultCallApi ExecutaApiInformaStatusAcaoManufatura(string macAddress, long codigo, EnumSituacaoAcaoManufatura status)
	{
		IdentificadorBasisTO content = new IdentificadorBasisTO
		{
			MacAddress = macAddress,
			CodigoReferencia = codigo,
			StatusReferencia = (int)status
		};
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/epsonprix/RegistroManufatura/AtualizaEstadoAcaoManufatura", concatenaApi: true), content, 3, TimeOutDownloadEmSegundos, validaHint: false, false, string.Empty, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			DadosRetornoAPI dadosRetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCallApi.Retorno);
			resultCallApi.Sucesso = dadosRetornoAPI.Sucesso;
			resultCallApi.MsgErro = dadosRetornoAPI.MsgErro;
			if (resultCallApi.Sucesso)
			{
				resultCallApi.Retorno = dadosRetornoAPI.RetornoString;
			}
		}
		return resultCallApi;
	}

	/// <summary>
	/// Test-status counterpart of the call above: an int codigo, and status cast from
	/// EnumSituacaoTesteManufatura to int.
	/// </summary>
	public static ResultCallApi ExecutaApiInformaStatusTesteManufatura(string macAddress, int codigo, EnumSituacaoTesteManufatura status)
	{
		IdentificadorBasisTO content = new IdentificadorBasisTO
		{
			MacAddress = macAddress,
			CodigoReferencia = codigo,
			StatusReferencia = (int)status
		};
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/epsonprix/RegistroManufatura/AtualizaEstadoTesteManufatura", concatenaApi: true), content, 3, TimeOutDownloadEmSegundos, validaHint: false, false, string.Empty, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			DadosRetornoAPI dadosRetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCallApi.Retorno);
			resultCallApi.Sucesso = dadosRetornoAPI.Sucesso;
			resultCallApi.MsgErro = dadosRetornoAPI.MsgErro;
			if (resultCallApi.Sucesso)
			{
				resultCallApi.Retorno = dadosRetornoAPI.RetornoString;
			}
		}
		return resultCallApi;
	}

	/// <summary>
	/// Sends only MacAddress. On envelope success, Retorno is replaced by the payload string, which
	/// is left for the caller to parse.
	/// </summary>
	public static ResultCallApi ExecutaApiObtemSolicitacoesImpressoesManufatura(string macAddress)
	{
		IdentificadorBasisTO content = new IdentificadorBasisTO
		{
			MacAddress = macAddress
		};
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/epsonprix/RegistroManufatura/ObtemSolicitacoesImpressoesManufatura", concatenaApi: true), content, 3, TimeOutDownloadEmSegundos, validaHint: false, false, string.Empty, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			DadosRetornoAPI dadosRetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCallApi.Retorno);
			resultCallApi.Sucesso = dadosRetornoAPI.Sucesso;
			resultCallApi.MsgErro = dadosRetornoAPI.MsgErro;
			if (resultCallApi.Sucesso)
			{
				resultCallApi.Retorno = dadosRetornoAPI.RetornoString;
			}
		}
		return resultCallApi;
	}

	/// <summary>
	/// statusReferencia is a raw int with no enum constraining it here. codigoReferencia is 0 when
	/// omitted.
	/// </summary>
	public static ResultCallApi ExecutaApiAtualizaEstadoSolicitacaoImpressao(string macAddress, int statusReferencia, long codigoReferencia = 0L)
	{
		IdentificadorBasisTO content = new IdentificadorBasisTO
		{
			MacAddress = macAddress,
			CodigoReferencia = codigoReferencia,
			StatusReferencia = statusReferencia
		};
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/epsonprix/RegistroManufatura/AtualizaEstadoSolicitacaoImpressao", concatenaApi: true), content, 3, TimeOutDownloadEmSegundos, validaHint: false, false, string.Empty, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			DadosRetornoAPI dadosRetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCallApi.Retorno);
			resultCallApi.Sucesso = dadosRetornoAPI.Sucesso;
			resultCallApi.MsgErro = dadosRetornoAPI.MsgErro;
			if (resultCallApi.Sucesso)
			{
				resultCallApi.Retorno = dadosRetornoAPI.RetornoString;
			}
		}
		return resultCallApi;
	}

	/// <summary>
	/// The only GET in this class. computador is appended after a slash without change in this
	/// method, and validaHint is true. Because the endpoint already starts with "/api" and
	/// concatenaApi is true, Portal "h/" gives "h/api/api/mgdlc/ExecutaConsultaPerifericos/PC1".
	/// </summary>
	public static ResultCallApi ExecutaApiExecutaObtencaoDePerifericosMGDLC(string computador)
	{
		ResultCallApi resultCallApi = MetodosShared.ExecGetAPI(RetornaUrlApiLocal("/api/mgdlc/ExecutaConsultaPerifericos", concatenaApi: true) + "/" + computador, 3, TimeOutDownloadEmSegundos, validaHint: true, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			// These assignments leave every value as it was, so the body is not unwrapped from a
			// DadosRetornoAPI envelope. Retorno stays the raw response text, and Sucesso and
			// MsgErro keep the values ExecGetAPI gave them.
			resultCallApi.Sucesso = resultCallApi.Sucesso;
			resultCallApi.MsgErro = resultCallApi.MsgErro;
			if (resultCallApi.Sucesso)
			{
				resultCallApi.Retorno = resultCallApi.Retorno;
			}
		}
		return resultCallApi;
	}

	public static ResultCallApi VerificaTarefaGravacaoCelulaMGDLC(InfoGatewayTO dadosMGDLC)
	{
		// Posts the InfoGatewayTO unchanged, with validaHint true as in the other mgdlc calls.
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/api/mgdlc/VerificaTarefaGravacaoCelulaMGDLC", concatenaApi: true), dadosMGDLC, 3, TimeOutDownloadEmSegundos, validaHint: true, false, string.Empty, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			// MsgErro is not copied here, and Retorno keeps the full envelope text. On success,
			// the payload string is parsed a second time into List<InfoCelulaTO> and stored in
			// RetornoObj, which callers must cast back to that type.
			DadosRetornoAPI dadosRetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCallApi.Retorno);
			resultCallApi.Sucesso = dadosRetornoAPI.Sucesso;
			if (resultCallApi.Sucesso)
			{
				resultCallApi.RetornoObj = JsonConvert.DeserializeObject<List<InfoCelulaTO>>(dadosRetornoAPI.RetornoString);
			}
		}
		return resultCallApi;
	}

	/// <summary>
	/// This has the same shape as the call above, but the list element type is AdicaoCelulaZalvivikTO.
	/// </summary>
	public static ResultCallApi VerificaTarefaAdicionarCelulaMGDLC(InfoGatewayTO dadosMGDLC)
	{
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/api/mgdlc/VerificaTarefaAdicionarCelulaMGDLC", concatenaApi: true), dadosMGDLC, 3, TimeOutDownloadEmSegundos, validaHint: true, false, string.Empty, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			// MsgErro is left as ExecPostAPI set it, and Retorno keeps the envelope JSON.
			DadosRetornoAPI dadosRetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCallApi.Retorno);
			resultCallApi.Sucesso = dadosRetornoAPI.Sucesso;
			if (resultCallApi.Sucesso)
			{
				resultCallApi.RetornoObj = JsonConvert.DeserializeObject<List<AdicaoCelulaZalvivikTO>>(dadosRetornoAPI.RetornoString);
			}
		}
		return resultCallApi;
	}

	/// <summary>
	/// Posts the PersistirTesteBurnInTO as the whole body. On success, RetornoObj receives the
	/// payload string itself rather than a parsed object, while Retorno keeps the envelope JSON and
	/// MsgErro is not copied.
	/// </summary>
	public static ResultCallApi FinalizaTesteBurnIn(PersistirTesteBurnInTO finalizaBurnIn)
	{
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/epsonprix/RegistroManufatura/FinalizaTesteBurnIn", concatenaApi: true), finalizaBurnIn, 3, TimeOutDownloadEmSegundos, validaHint: false, false, string.Empty, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			DadosRetornoAPI dadosRetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCallApi.Retorno);
			resultCallApi.Sucesso = dadosRetornoAPI.Sucesso;
			if (resultCallApi.Sucesso)
			{
				resultCallApi.RetornoObj = dadosRetornoAPI.RetornoString;
			}
		}
		return resultCallApi;
	}

	/// <summary>
	/// Handled the same way as FinalizaTesteBurnIn: the payload string goes into RetornoObj, and
	/// Retorno and MsgErro are not updated from the envelope.
	/// </summary>
	public static ResultCallApi ExecutaApiRegistroDadosColetaBurnIn(DadosColetaBurnInTO dadosColeta)
	{
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/epsonprix/RegistroManufatura/RegistroDadosColetaBurnIn", concatenaApi: true), dadosColeta, 3, TimeOutDownloadEmSegundos, validaHint: false, false, string.Empty, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			DadosRetornoAPI dadosRetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCallApi.Retorno);
			resultCallApi.Sucesso = dadosRetornoAPI.Sucesso;
			if (resultCallApi.Sucesso)
			{
				resultCallApi.RetornoObj = dadosRetornoAPI.RetornoString;
			}
		}
		return resultCallApi;
	}
}
