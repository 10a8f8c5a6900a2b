/*
 * Holds a second, independent set of static settings and a URL builder, and wraps three endpoints
 * in the same request-then-unwrap pattern. Each method builds an IdentificadorBasisTO and POSTs it
 * through MetodosShared.ExecPostAPI. On an HTTP success with a body, it copies Sucesso and MsgErro
 * from the DadosRetornoAPI envelope. Portal, ProxySettings, InstallationId and the timeout are
 * separate static fields from those in ApiCallAdmFenleLor, so each class must be configured on its
 * own.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Collections.Generic;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.API;

public class ApiCallFenleLor
{
	private static int _timeOutDownloadEmSegundos = 600;

	private static string _portal = string.Empty;

	public static ProxySettingsTO ProxySettings;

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

	/// <summary>
	/// Unlike the other builder, this one has no debugger branch. A Portal starting with API. (in
	/// any case) is rewritten by prefixing "adm.localhost" and dropping five characters, so
	/// "api.x.com" becomes "adm.localhost.com". A matching Portal of exactly four characters makes
	/// Substring throw.
	/// </summary>
	private static string RetornaUrlApiLocal(string endPoint, bool concatenaApi)
	{
		string api = string.Empty;
		if (concatenaApi)
		{
			api = "api";
		}
		string host = Portal;
		if (Portal.ToUpper().StartsWith("API."))
		{
			host = "adm.localhost" + host.Substring(5);
		}
		return host + api + endPoint;
	}

	/// <summary>
	/// Only the dictionary keys are sent, as ListaDeAssinaturas. The List&lt;int&gt; values are
	/// ignored, and key order follows the dictionary's enumeration. A null dictionary makes Select
	/// throw.
	/// </summary>
	public static ResultCallApi ExecutaApiVerificacaoGestaoGondolasAtiva(ConcurrentDictionary<int, List<int>> dicAssinaturas)
	{
		IdentificadorBasisTO content = new IdentificadorBasisTO
		{
			ListaDeAssinaturas = dicAssinaturas.Select((KeyValuePair<int, List<int>> ass) => ass.Key).ToList()
		};
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/sistema/AdsNames/ExisteGatewayComBuscaAgendadaRotog3", concatenaApi: true), content, 3, TimeOutDownloadEmSegundos, validaHint: false, false, string.Empty, ProxySettings, InstallationId);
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
	/// concatenaApi is false, so the endpoint follows the host directly, with no "api" segment.
	/// Login and Senha travel in the request body. On success, RetornoString goes through
	/// MetodosShared.UnzipObjFromBase64, the resulting Dictionary&lt;int, string&gt; is stored in
	/// RetornoObj, and Retorno keeps the envelope text.
	/// </summary>
	public static ResultCallApi ExecutaApiAssinaturasUsuario(string login, string senha)
	{
		IdentificadorBasisTO content = new IdentificadorBasisTO
		{
			Login = login,
			Senha = senha
		};
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/sistema/AssinaturasUsuario/ObtemAssinaturas", concatenaApi: false), content, 3, TimeOutDownloadEmSegundos, validaHint: true, false, string.Empty, ProxySettings, InstallationId);
		if (resultCallApi.IsSuccessStatusCode && !string.IsNullOrEmpty(resultCallApi.Retorno))
		{
			DadosRetornoAPI dadosRetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(resultCallApi.Retorno);
			resultCallApi.Sucesso = dadosRetornoAPI.Sucesso;
			resultCallApi.MsgErro = dadosRetornoAPI.MsgErro;
			if (resultCallApi.Sucesso)
			{
				Dictionary<int, string> retornoObj = MetodosShared.UnzipObjFromBase64<Dictionary<int, string>>(dadosRetornoAPI.RetornoString);
				resultCallApi.RetornoObj = retornoObj;
			}
		}
		return resultCallApi;
	}

	/// <summary>
	/// Posts a single Assinatura without the "api" segment. On success, Retorno is replaced by the
	/// payload string.
	/// </summary>
	public static ResultCallApi ExecutaApiVerificacaoGestaoManutencaoAtiva(int assinatura)
	{
		IdentificadorBasisTO content = new IdentificadorBasisTO
		{
			Assinatura = assinatura
		};
		ResultCallApi resultCallApi = MetodosShared.ExecPostAPI(RetornaUrlApiLocal("/sistema/AdsNames/Existe", concatenaApi: false), content, 3, TimeOutDownloadEmSegundos, validaHint: true, false, string.Empty, ProxySettings, InstallationId);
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
}
