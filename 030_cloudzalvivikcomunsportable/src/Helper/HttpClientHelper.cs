/*
 * Builds HttpClient instances from ProxySettingsTO, with an optional proxy, Basic or Digest server
 * credentials and, when a PEM bundle path is given, a certificate callback that also accepts
 * chains anchored in that bundle. FabricaHttpClient either builds a new handler per client through
 * Fabrica or, in pool mode, takes a shared handler from ObterHttpClientHandler, keyed by the
 * serialized settings. An expired pool entry moves to a second dictionary and is disposed on a
 * later call. The bundle certificates and their path are static and shared by every handler and by
 * the callback.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using cloud.zalvivik.comuns.portable.Enums;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using Newtonsoft.Json;
namespace cloud.zalvivik.comuns.portable.Helper
{
	public static partial class HttpClientHelper
	{
		private sealed partial class ConfiguracaoPoolHttpClient : IDisposable
		{
			/// <summary>
			/// Handler owned by this pool entry; clients built over it never dispose it, only
			/// Dispose does.
			/// </summary>
			private HttpClientHandler ivHttpClientHandler;
			private Stopwatch ivStopWatch;
			/// <summary>
			/// The stopwatch is restarted at creation, so its elapsed time is the entry's age.
			/// </summary>
			public ConfiguracaoPoolHttpClient(HttpClientHandler pvHttpClientHandler)
			{
				IvHttpClientHandler = pvHttpClientHandler;
				IvStopWatch = new Stopwatch();
				IvStopWatch.Restart();
			}

			public void Dispose()
			{
				IvHttpClientHandler.Dispose();
			}
		}

		/// <summary>
		/// Certificates from the last loaded PEM bundle; static, and read by VerificaCertificado at
		/// validation time for every handler.
		/// </summary>
		private static X509Certificate2[] icCertificados;

		private static bool fbUtilizaPoolHttpClienteHandler = true;

		public static bool UtilizaPoolHttpClienteHandler
		{
			get => fbUtilizaPoolHttpClienteHandler;
			set => fbUtilizaPoolHttpClienteHandler = value;
		}

		private static string fsAutoridadeEsperada = "808EB5BF248D45EE6F93D681FABDBADCCF1912224DBB22F1217AD44F91ED2344";
		/// <summary>
		/// Path of the bundle held in icCertificados; the file is parsed again only when a
		/// different path is requested, so edits to the same file are not reread.
		/// </summary>
		private static string fsArquivoCertificado = string.Empty;
		private static ConcurrentDictionary<string, ConfiguracaoPoolHttpClient> fdicCacheHttpClientHandler = new ConcurrentDictionary<string, ConfiguracaoPoolHttpClient>();
		/// <summary>
		/// Entries taken out of the active cache wait here until fbPodeRemover allows their handler
		/// to be disposed.
		/// </summary>
		private static ConcurrentDictionary<string, ConfiguracaoPoolHttpClient> fdicCacheHttpClientHandlerRemover = new ConcurrentDictionary<string, ConfiguracaoPoolHttpClient>();

		/// <summary>
		/// Each call makes a new handler that the returned client owns and disposes with itself.
		/// </summary>
		public static HttpClient Fabrica(ProxySettingsTO proxySettings = null, int timeoutEmSegundos = 100)
		{
			HttpClientHandler loHttpClientHandler = new HttpClientHandler();

			if (proxySettings != null && !string.IsNullOrEmpty(proxySettings.PathBundleCA))
			{
				if (fsArquivoCertificado != proxySettings.PathBundleCA)
				{
					fsArquivoCertificado = proxySettings.PathBundleCA;
					icCertificados = PsrConvertePemParaCrtS(fsArquivoCertificado).ToArray();
				}

				loHttpClientHandler.ServerCertificateCustomValidationCallback += VerificaCertificado;
			}

			if (proxySettings != null && proxySettings.Ativo)
			{
				var url = proxySettings.Host;

				// A host without an http or https prefix gets cgsWebHttp prepended; e.g. Host "
				// proxy" with Porta 8080 becomes cgsWebHttp + "proxy:8080".
				if (
					!url.ToUpper().Trim().StartsWith(HttpConstants.cgsWebHttps) &&
					!url.ToUpper().Trim().StartsWith(HttpConstants.cgsWebHttp))
				{
					url = HttpConstants.cgsWebHttp + proxySettings.Host.Trim();
				}

				var proxy = new WebProxy
				{
					Address = new Uri(url + ":" + proxySettings.Porta),
					BypassProxyOnLocal = false,
					UseDefaultCredentials = false,
					Credentials = new NetworkCredential(proxySettings.Usuario, proxySettings.Senha)
				};

				loHttpClientHandler = new HttpClientHandler
				{
					Proxy = proxy,
				};
			}

			ConfiguraTipoAutenticacaoHttpURI(proxySettings, loHttpClientHandler);

			return new HttpClient(loHttpClientHandler)
			{
				Timeout = TimeSpan.FromSeconds(timeoutEmSegundos)
			};
		}

		/// <summary>
		/// Accepts when there are no policy errors. When the only error is
		/// RemoteCertificateChainErrors, it rebuilds the chain with the bundle as an extra store,
		/// unknown roots allowed and no revocation check. Any other value is rejected, including
		/// chain errors combined with a name mismatch, because the test is for exact equality.
		/// </summary>
		private static bool VerificaCertificado(HttpRequestMessage arg1, X509Certificate2 arg2, X509Chain arg3, SslPolicyErrors arg4)
		{
			var llValidado = false;

			if (arg4 == SslPolicyErrors.None)
			{
				return true;
			}
			else if (arg4 == SslPolicyErrors.RemoteCertificateChainErrors)
			{
				arg3.ChainPolicy.ExtraStore.AddRange(icCertificados);
				arg3.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
				arg3.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
				arg3.ChainPolicy.VerificationTime = DateTime.Now;

				// AllowUnknownCertificateAuthority lets Build succeed for any root, so acceptance
				// depends on finding a chain element whose thumbprint matches a bundle
				// certificate.
				if (arg3.Build(arg2))
				{
					foreach (var loElemento in arg3.ChainElements)
					{
						if (icCertificados != null && icCertificados.Any(c => c.Thumbprint == loElemento.Certificate.Thumbprint))
						{
							return true;
						}
					}
				}
			}

			return llValidado;
		}

		/// <summary>
		/// Basic puts a plain NetworkCredential on the handler; Digest registers the credential for
		/// Host under "digest", the enum name in lower case. Null settings or any other type leave
		/// the handler's credentials untouched.
		/// </summary>
		private static void ConfiguraTipoAutenticacaoHttpURI(ProxySettingsTO proxySettings, HttpClientHandler httpClientHandler)
		{
			if (proxySettings != null && proxySettings.TipoAutenticacaoHttp == EnumTipoAutenticacaoHttp.Basic)
			{
				httpClientHandler.Credentials = new NetworkCredential(proxySettings.Usuario, proxySettings.Senha);
				return;
			}
			else if (proxySettings != null && proxySettings.TipoAutenticacaoHttp == EnumTipoAutenticacaoHttp.Digest)
			{
				// new Uri needs Host to be absolute here; unlike the proxy address, no scheme is
				// prepended.
				httpClientHandler.Credentials = new CredentialCache
				{
					{ new Uri(proxySettings.Host), EnumTipoAutenticacaoHttp.Digest.ToString().ToLower(), new NetworkCredential(proxySettings.Usuario, proxySettings.Senha) }
				};
				httpClientHandler.UseDefaultCredentials = false;
			}
		}

		/// <summary>
		/// With a proxy, the client is given its handler with disposeHandler true; without one, a
		/// default HttpClient is returned.
		/// </summary>
		public static HttpClient Fabrica(WebProxy proxy = null)
		{
			if (proxy != null)
			{
				HttpClientHandler handler = new HttpClientHandler();
				handler.Proxy = proxy;
				HttpClient httpClient = new HttpClient(handler, true);
				
				return httpClient;
			}
			else
			{
				return new HttpClient();
			}
		}

		/// <summary>
		/// In pool mode, the client shares a cached handler and is built with disposeHandler false,
		/// so disposing the client leaves the handler for other clients; the timeout is set on each
		/// client.
		/// </summary>
		public static HttpClient FabricaHttpClient(ProxySettingsTO proxySettings, int timeoutEmSegundos)
		{
			if (UtilizaPoolHttpClienteHandler)
			{
				return new HttpClient(ObterHttpClientHandler(proxySettings), false)
				{
					Timeout = TimeSpan.FromSeconds(timeoutEmSegundos)
				};
			}
			else
			{
				return Fabrica(proxySettings, timeoutEmSegundos);
			}
		}

		/// <summary>
		/// Reads every certificate in a PEM file. The name must end in .pem or .pem.crt, in any
		/// letter case, or InvalidOperationException is thrown; a file without markers yields an
		/// empty list.
		/// </summary>
		private static IEnumerable<X509Certificate2> PsrConvertePemParaCrtS(string psrFile)
		{
			var laReturn = new List<X509Certificate2>();

			if (!psrFile.ToLower().EndsWith(".pem") && !psrFile.ToLower().EndsWith(".pem.crt"))
			{
				throw new InvalidOperationException("Not pem file");
			}

			var certString = File.ReadAllText(psrFile);

			var certLocation = 0;

			// Each pass finds the next BEGIN marker from certLocation and the END marker after it;
			// a BEGIN with no END ends the loop and keeps the certificates already read.
			while ((certLocation = certString.IndexOf("BEGIN CERTIFICATE", certLocation, StringComparison.Ordinal)) != -1)
			{
				var certDataEnd = certString.IndexOf("END CERTIFICATE", certLocation, StringComparison.Ordinal);

				if (certDataEnd == -1)
				{
					break;
				}

				// Example: for "-----BEGIN CERTIFICATE-----\nBODY\n-----END CERTIFICATE-----" the
				// marker is at 5, certStart is 5+17=22, and the slice "-----\nBODY\n-----" becomes
				// "BODY" once the dashes are removed and it is trimmed. FromBase64String skips
				// line breaks inside the body.
				var certStart = certLocation + "BEGIN CERTIFICATE".Length;

				var certString64 = certString.Substring(certStart, certDataEnd - certStart)
					.Replace("-----", string.Empty)
					.Replace("BEGIN CERTIFICATE", string.Empty)
					.Trim();

				try
				{
					// One body that fails to decode aborts the whole parse, and the cause is
					// wrapped.
					var loAssinatura = new X509Certificate2(Convert.FromBase64String(certString64));
					laReturn.Add(loAssinatura);
				}
				catch (Exception ex)
				{
					throw new InvalidOperationException("Error convert cert", ex);
				}

				certLocation = certDataEnd + "END CERTIFICATE".Length;
			}

			return laReturn;
		}

		/// <summary>
		/// A server whose subject does not end with CN=zalvivik.cloud is accepted. For that subject,
		/// the chain must have no errors and must contain the certificate whose thumbprint equals
		/// fsAutoridadeEsperada.
		/// </summary>
		private static bool VerificaAutoridade(HttpRequestMessage arg1, X509Certificate2 arg2, X509Chain arg3, SslPolicyErrors arg4)
		{
			var llValidado = false;

			if (arg2.Subject.EndsWith("CN=zalvivik.cloud"))
			{
				if (arg4 == SslPolicyErrors.None)
				{
					var loElement = arg3.ChainElements.GetEnumerator();

					while (loElement.MoveNext())
					{
						if (loElement.Current.Certificate.Thumbprint == fsAutoridadeEsperada)
						{
							return true;
						}
					}
				}
			}
			else
			{
				return true ;
			}

			return llValidado;
		}
		/// <summary>
		/// Lookup, replacement and sweep all run under one lock, so concurrent callers cannot
		/// create two entries for the same key.
		/// </summary>
		private static HttpClientHandler ObterHttpClientHandler(ProxySettingsTO proxySettings)
		{
			lock (fdicCacheHttpClientHandler)
			{
				string hash = null;
				HttpClientHandler httpMessageHandler;

				var lsConteudoSerializado = "";

				if (proxySettings != null)
				{
					lsConteudoSerializado = JsonConvert.SerializeObject(proxySettings);
				}

				// The key is CalculaCRCByteArray over the UTF-8 JSON of the settings. Null
				// settings hash the empty string and share one handler, and settings that differ
				// in any serialized property, credentials included, get separate entries.
				hash = MetodosShared.CalculaCRCByteArray(Encoding.UTF8.GetBytes(lsConteudoSerializado));

				// A missing or expired entry is replaced. The old entry is parked rather than
				// disposed, because clients already built over its handler may still send
				// requests.
				if (!fdicCacheHttpClientHandler.ContainsKey(hash) || fdicCacheHttpClientHandler[hash].fbExpirado())
				{
					ConfiguracaoPoolHttpClient foConfiguracao;

					if (fdicCacheHttpClientHandler.ContainsKey(hash) && fdicCacheHttpClientHandler.TryRemove(hash, out foConfiguracao))
					{
						fdicCacheHttpClientHandlerRemover.TryAdd(hash, foConfiguracao);
					}

					var loConfiguracao = new ConfiguracaoPoolHttpClient(ConfiguracaoHttpClientHandler(proxySettings));
					fdicCacheHttpClientHandler.TryAdd(hash, loConfiguracao);
				}

				var laExpirados = new List<string>();

				// The sweep runs on every call: keys with fbPodeRemover true are collected first,
				// then removed and disposed.
				foreach (var loItemRemover in fdicCacheHttpClientHandlerRemover)
				{
					if (loItemRemover.Value.fbPodeRemover())
					{
						laExpirados.Add(loItemRemover.Key);
					}
				}

				foreach (var item in laExpirados)
				{
					ConfiguracaoPoolHttpClient configuracao;

					if (fdicCacheHttpClientHandlerRemover.TryRemove(item, out configuracao))
					{
						configuracao.Dispose();
					}
				}

				httpMessageHandler = fdicCacheHttpClientHandler[hash].IvHttpClientHandler;

				return httpMessageHandler;
			}
		}

		/// <summary>
		/// Builds a pooled handler with the same steps as Fabrica (bundle callback, optional proxy,
		/// then server credentials), without creating a client.
		/// </summary>
		private static HttpClientHandler ConfiguracaoHttpClientHandler(ProxySettingsTO proxySettings)
		{
			var httpClientHandler = new HttpClientHandler();

			if (proxySettings != null && !string.IsNullOrEmpty(proxySettings.PathBundleCA))
			{
				if (fsArquivoCertificado != proxySettings.PathBundleCA)
				{
					fsArquivoCertificado = proxySettings.PathBundleCA;
					icCertificados = PsrConvertePemParaCrtS(fsArquivoCertificado).ToArray();
				}

				httpClientHandler.ServerCertificateCustomValidationCallback += VerificaCertificado;
			}

			if (proxySettings != null && proxySettings.Ativo)
			{
				var url = proxySettings.Host;

				if (
					!url.ToUpper().Trim().StartsWith(HttpConstants.cgsWebHttps) &&
					!url.ToUpper().Trim().StartsWith(HttpConstants.cgsWebHttp))
				{
					url = HttpConstants.cgsWebHttp + proxySettings.Host.Trim();
				}

				var proxy = new WebProxy
				{
					Address = new Uri(url + ":" + proxySettings.Porta),
					BypassProxyOnLocal = false,
					UseDefaultCredentials = false,
					Credentials = new NetworkCredential(proxySettings.Usuario, proxySettings.Senha)
				};

				httpClientHandler = new HttpClientHandler
				{
					Proxy = proxy,
				};
			}

			ConfiguraTipoAutenticacaoHttpURI(proxySettings, httpClientHandler);

			return httpClientHandler;
		}
	}
}
