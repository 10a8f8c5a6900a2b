using System;
using System.Diagnostics;
using System.Net.Http;

namespace cloud.zalvivik.comuns.portable.Helper
{
	public static partial class HttpClientHelper
	{
		/// <summary>
		/// Tempo de vida de um handler do pool; depois dele o handler é trocado (novas resoluções de DNS e proxy).
		/// </summary>
		private static readonly TimeSpan ftsTempoVidaHandler = TimeSpan.FromMinutes(5);

		/// <summary>
		/// Um handler trocado só é descartado depois do maior timeout de uma chamada (3600 s, envio de backup).
		/// </summary>
		private static readonly TimeSpan ftsTempoRemocaoHandler = TimeSpan.FromSeconds(3600);

		/// <summary>
		/// Cliente com handler próprio; com validaAutoridade o certificado do portal precisa da autoridade esperada (VerificaAutoridade).
		/// </summary>
		public static HttpClient FabricaHttpClient(TO.ProxySettingsTO proxySettings, int timeoutEmSegundos, bool validaAutoridade)
		{
			if (!validaAutoridade)
			{
				return FabricaHttpClient(proxySettings, timeoutEmSegundos);
			}

			var loHttpClientHandler = ConfiguracaoHttpClientHandler(proxySettings);

			if (proxySettings == null || string.IsNullOrEmpty(proxySettings.PathBundleCA))
			{
				loHttpClientHandler.ServerCertificateCustomValidationCallback = VerificaAutoridade;
			}

			return new HttpClient(loHttpClientHandler)
			{
				Timeout = TimeSpan.FromSeconds(timeoutEmSegundos)
			};
		}

		private sealed partial class ConfiguracaoPoolHttpClient
		{
			public HttpClientHandler IvHttpClientHandler
			{
				get => ivHttpClientHandler;
				set => ivHttpClientHandler = value;
			}

			public Stopwatch IvStopWatch
			{
				get => ivStopWatch;
				set => ivStopWatch = value;
			}

			/// <summary>
			/// O handler passou do tempo de vida e deve ser trocado.
			/// </summary>
			public bool fbExpirado()
			{
				return IvStopWatch.Elapsed > ftsTempoVidaHandler;
			}

			/// <summary>
			/// Nenhuma chamada feita antes da troca pode estar usando mais o handler.
			/// </summary>
			public bool fbPodeRemover()
			{
				return IvStopWatch.Elapsed > ftsTempoVidaHandler + ftsTempoRemocaoHandler;
			}
		}
	}
}
