/*
 * Sends one POST through a caller-supplied HttpClient and wraps the status code, raw body and
 * typed result. The body is JSON unless another content type is given. An auth header and a
 * cancellation timeout are added only when supplied. Exceptions from sending, cancelling or
 * deserializing reach the caller.
 */
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace cloud.zalvivik.Izix.Business.Utils
{
	public static class GenericHttpRestHelper
	{
		public class HttpPostResult<TResponse>
		{
			public TResponse Data { get; set; }
			public int StatusCode { get; set; }
			public string RawContent { get; set; }
		}

		/// <summary>
		/// Executa uma requisição POST e retorna o resultado desserializado no tipo especificado.
		/// </summary>
		public static async Task<HttpPostResult<TResponse>> PostAsync<TRequest, TResponse>(
			HttpClient httpClient,
			string url,
			TRequest payload,
			string contentType = "application/json",
			string authorizationScheme = null,
			string authorizationParameter = null,
			int? timeoutSeconds = null)
		{
			using var request = new HttpRequestMessage(HttpMethod.Post, url);

			// Serialização do corpo da requisição
			if (contentType?.ToLowerInvariant() == "application/json" || string.IsNullOrEmpty(contentType))
			{
				// A null, empty or any-case "application/json" content type serializes the payload
				// with Newtonsoft.
				request.Content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json");
			}
			else
			{
				// Other types send payload.ToString(), or an empty body for a null payload.
				request.Content = new StringContent(payload?.ToString() ?? string.Empty, Encoding.UTF8, contentType);
			}

			// The header is set only when both scheme and parameter are non-empty.
			if (!string.IsNullOrEmpty(authorizationScheme) && !string.IsNullOrEmpty(authorizationParameter))
			{
				request.Headers.Authorization = new AuthenticationHeaderValue(authorizationScheme, authorizationParameter);
			}

			// Controle de timeout
			CancellationTokenSource cts = null;
			// A null, zero or negative value means no token; sending then waits until the client's
			// own Timeout.
			if (timeoutSeconds.HasValue && timeoutSeconds.Value > 0)
			{
				cts = new CancellationTokenSource(TimeSpan.FromSeconds(timeoutSeconds.Value));
			}
			// A using with a null value is allowed, so this disposes the source only when one
			// exists.
			using var ctsScope = cts;

			using var response = await httpClient.SendAsync(request, cts?.Token ?? CancellationToken.None);

			// Desserialização da resposta
			TResponse data = default(TResponse);
			string content = await response.Content.ReadAsStringAsync();
			// Only 200 with a non-blank body is deserialized; other statuses keep Data at default
			// but still return RawContent.
			if (response.StatusCode == HttpStatusCode.OK && !string.IsNullOrWhiteSpace(content))
			{
				data = JsonConvert.DeserializeObject<TResponse>(content);
			}

			return new HttpPostResult<TResponse>
			{
				Data = data,
				StatusCode = (int)response.StatusCode,
				RawContent = content
			};
		}
	}
}
