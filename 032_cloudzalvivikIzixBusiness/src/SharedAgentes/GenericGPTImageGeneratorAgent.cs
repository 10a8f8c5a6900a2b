/*
 * Generates one image by resolving a prompt, posting it to an image deployment over HTTP and
 * handing back the image with token usage. ExecutarAgente stores quality, resolution and the
 * optional timeout, then calls ProcessaAgente. ProcessaAgente picks and completes the prompt, runs
 * the hook, calls ExecutarLogicaAgente and then records a central audit unless one was already
 * recorded. ExecutarLogicaAgente builds the payload from the stored state and turns the HTTP
 * result into the eight-item tuple. Because the prompt, timeout, quality and resolution live in
 * properties, they carry over into later calls on the same instance.
 */
using cloud.zalvivik.comuns.portable.Enums;
using cloud.zalvivik.Izix.Business.Implementation.Model;
using cloud.zalvivik.Izix.Business.Utils;
using Microsoft.SemanticKernel;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace cloud.zalvivik.Izix.Business.SharedAgentes
{
	public class GenericGPTImageGeneratorAgent : GenericImageGeneratorAgent
	{
		/// <summary>
		/// Sent only as the Bearer credential of the HTTP request.
		/// </summary>
		private string _apiKeyChatImage;

		public IHttpClientFactory HttpClientFactory { get; protected set; }

		public EnumGPTImage1Quality Quality { get; protected set; }

		public EnumGPTImage1Resolutions Resolution { get; protected set; }

		public string EndpointChatImage { get; protected set; }

		public string IdentificacaoChatImage { get; protected set; }

		/// <summary>
		/// 200 seconds until ExecutarAgente receives a timeOut, which then stays in effect for
		/// later calls.
		/// </summary>
		public TimeSpan TimeoutPadrao { get; protected set; } = new TimeSpan(0, 0, 200);


		/// <summary>
		/// Construtor da classe GenericGPTImageGeneratorAgent que requer um objeto AgentFactoryArguments,
		/// a fábrica de HttpClient e os dados de acesso ao modelo de imagem.
		/// </summary>
		public GenericGPTImageGeneratorAgent(AgentFactoryArguments arguments, IHttpClientFactory httpClientFactory,
			string endPointChatImage, string identificacaoChatImage, string apiKeyChatImage,
			Action<string, Exception, string> callbackLogger = null)
		{
			AgentFactoryArguments = arguments;
			AgenteIA = EnumAgentesIA.GPTImage;
			HttpClientFactory = httpClientFactory;
			CallbackLogger = callbackLogger;
			// arguments must be non-null, because it is dereferenced here without a null check.
			TipoLiberacao = arguments.TipoLiberacao; // atribuindo o tipo de liberação
			AssinaturaUtilizada = arguments.IdAssinatura; // atribuindo o ID da assinatura
			FuncionalidadeDeProdutoUtilizada = arguments.FuncionalidadeDeProdutoUtilizada;
			EndpointChatImage = endPointChatImage;
			IdentificacaoChatImage = identificacaoChatImage;
			FuncionalidadeFenleLorUtilizada = arguments.FuncionalidadeFenleLorUtilizada;
			GuidExecucaoAtual = arguments.GuidExecucaoAtual; // salvando o GUID da execução atual, caso exista.
			_apiKeyChatImage = apiKeyChatImage;

			// Checked after all assignments, in this order; an empty string also raises
			// ArgumentNullException.
			if (string.IsNullOrEmpty(EndpointChatImage))
			{
				throw new ArgumentNullException("EndpointChatImage", "EndpointChatImage não pode ser nulo ou vazio.");
			}

			if (string.IsNullOrEmpty(IdentificacaoChatImage))
			{
				throw new ArgumentNullException("IdentificacaoChatImage", "IdentificacaoChatImage não pode ser nulo ou vazio.");
			}

			if (string.IsNullOrEmpty(_apiKeyChatImage))
			{
				throw new ArgumentNullException("_apiKeyChatImage", "API key ChatImage não pode ser nulo ou vazio.");
			}
		}

		public override async Task<(ImageContent, string, bool, string, int, int, int, int)> ExecutarAgente(EnumGPTImage1Quality quality, EnumGPTImage1Resolutions resolution, string acao = null, Dictionary<string, string> variaveisPrompt = null, string systemPrompt = null, TimeSpan? timeOut = null)
		{
			if (timeOut != null)
			{
				TimeoutPadrao = timeOut.Value;
			}

			Quality = quality;
			Resolution = resolution;

			// Caller identity comes from AgentFactoryArguments; if it is null, every identity
			// value passed on is null.
			return await ProcessaAgente(acao, variaveisPrompt, systemPrompt, AgentFactoryArguments?.IdUsuario, AgentFactoryArguments?.DeviceID, AgentFactoryArguments?.SharedKey, AgentFactoryArguments?.IdAssinatura);
		}


		protected virtual async Task<(ImageContent, string, bool, string, int, int, int, int)> ProcessaAgente(string acao = null, Dictionary<string, string> variaveisPrompt = null, string systemPrompt = null, int? idUsuario = null, string deviceId = null, string sharedKey = null, int? idAssinatura = null)
		{
			#region Carga factory

			// Precedence is the explicit systemPrompt, then a non-empty result from the retriever,
			// then DefaultSystemPrompt; an empty retriever result falls back to the default.
			if (string.IsNullOrEmpty(systemPrompt))
			{
				if (AgentFactoryArguments?.SystemPromptRetriever != null)
				{
					var systemPromptDeRetriever = await AgentFactoryArguments?.SystemPromptRetriever.RecuperarSystemPromptAsync(this.AgenteIA);

					if (!string.IsNullOrEmpty(systemPromptDeRetriever))
					{
						this.SystemPromptUtilizado = systemPromptDeRetriever;
					}
					else
					{

						this.SystemPromptUtilizado = DefaultSystemPrompt;
					}
				}
				else
				{
					this.SystemPromptUtilizado = DefaultSystemPrompt;
				}
			}
			else
			{
				this.SystemPromptUtilizado = systemPrompt;
			}

			// Fails before any HTTP call is made, so a request is never sent with an empty prompt.
			if (string.IsNullOrEmpty(SystemPromptUtilizado))
			{
				throw new Exception("System prompt não pode ser nulo ou vazio. Defina um default system prompt ou preencha a interface ISystemPromptRetriever no argumento recebido e cadastre um system prompt ou envie um system prompt válido na chamada do agente.");
			}
			#endregion

			if (!string.IsNullOrEmpty(acao))
			{
				// The action is appended after a space, e.g. "A cat" + "in space"
				// gives "A cat in space".
				this.SystemPromptUtilizado += " " + acao;
			}

			// controlando se aouditoria foi registrada pelo agente ou já foi. Caso ainda nao tenha sido, executamos o registro centralizado
			JaRegistradoAuditoria = false;

			// Runs after acao has been appended, so an override sees the final text that becomes
			// the payload prompt and may still change it.
			AntesDeUtilizarSystemPrompt();

			#region Chamada do agente
			// executa a lógica do agente e recebe a resposta
			var retorno = await ExecutarLogicaAgente(acao, variaveisPrompt);
			#endregion

			// Set after the call, so the audit below names the deployment identifier as the model.
			ModeloUtilizado = IdentificacaoChatImage; // identificando o modelo atual para uso no registro de auditoria.

			#region Carga factory

			// caso não tenha sido registrado nenhuma auditoria pelo agente, executamos o registro centralizado de auditoria..
			if (!JaRegistradoAuditoria)
			{
				// Also audits failed runs; those carry the error body and zero tokens.
				if (AgentFactoryArguments?.AuditoriaAgent != null)
				{
					// Items 5 to 8 are total input tokens, 0, image input tokens and output
					// tokens, and the raw body is passed too.
					await AgentFactoryArguments.AuditoriaAgent.RegistrarAuditoriaAgent(this.AgenteIA,
						retorno.Item5,
						retorno.Item6,
						QuantidadeTentativas,
						acao,
						retorno.Item2,
						retorno.Item7,
						retorno.Rest.Item1,
						AgentFactoryArguments?.IdUsuario, AgentFactoryArguments?.DeviceID,
						AgentFactoryArguments?.SharedKey, this.AssinaturaUtilizada,
						AgentFactoryArguments.ProdutoTALNEVAN, AgentFactoryArguments.Plataforma,
						ModeloUtilizado, this.SystemPromptUtilizado, this.TipoLiberacao,
						FuncionalidadeFenleLorUtilizada, FuncionalidadeDeProdutoUtilizada, GuidExecucaoAtual,
						false,
						false,
						null);
				}
			}
			#endregion

			return (retorno.Item1, retorno.Item2, retorno.Item3, retorno.Item4, retorno.Item5, retorno.Item6, retorno.Item7, retorno.Rest.Item1);
		}

		protected virtual async Task<(ImageContent, string, bool, string, int, int, int, int)> ExecutarLogicaAgente(string acao = null, Dictionary<string, string> variaveisPrompt = null)
		{
			// A client is created per call. Its Timeout and the seconds passed to the helper both
			// come from TimeoutPadrao.
			var httpClient = HttpClientFactory.CreateClient();
			httpClient.Timeout = TimeoutPadrao;

			// Other fields keep their payload defaults: jpeg output, compression 100 and one
			// image.
			var metadata = new GPTImageAPI_PayloadTO()
			{
				Prompt = this.SystemPromptUtilizado,
				Size = GerarPayloadImageResolution(this.Resolution),
				Quality = GerarPayloadImageQuality(this.Quality),
			};

			// montando e enviando o prommpt para o modelo de IA
			ImageContent image = new ImageContent();

			// Convert.ToInt32 rounds, so 200 s gives 200 and 0.4 s gives 0, which turns off the
			// helper's token and leaves only HttpClient.Timeout.
			var resposta = await GenericHttpRestHelper.PostAsync<GPTImageAPI_PayloadTO, GPTImageAPI_OutputTO>(httpClient, GetUrlGptImage(),
				metadata, "application/json", "Bearer", _apiKeyChatImage, Convert.ToInt32(TimeoutPadrao.TotalSeconds));

			// The helper fills Data only for 200 with a non-blank body, so this guards both
			// conditions.
			if (resposta != null && resposta.Data != null && resposta.StatusCode == 200)
			{
				// transforma o resultado em uma imagem e atribui ao retorno do agente
				image = new ImageContent("data:image/" + resposta.Data.OutputFormat + ";base64," + resposta.Data.Data[0].B64Json);
				image.MimeType = "image/" + resposta.Data.OutputFormat;

				#region Tratamento da resposta da LLM
				int InputTokensImage = resposta.Data.Usage.InputTokensDetails.ImageTokens;
				#endregion

				// retorna os resultados do processamento
				return (image, resposta.RawContent, true, null, resposta.Data.Usage.InputTokens, 0, InputTokensImage, resposta.Data.Usage.OutputTokens);
			}
			else
			{
				// Failure is reported in the tuple, not thrown: null image, raw body, false, a
				// message with status and body, and zero tokens.
				var statusCode = resposta?.StatusCode;
				var rawContent = resposta?.RawContent;
				string mensagemErro = $"Erro ao gerar imagem. Status code: {statusCode}. Conteúdo bruto: {rawContent}";
				return (null, resposta?.RawContent, false, mensagemErro, 0, 0, 0, 0);
			}
		}

		protected virtual string GerarPayloadImageResolution(EnumGPTImage1Resolutions resolucao)
		{
			switch (resolucao)
			{
				case EnumGPTImage1Resolutions._1536x1024:
					return "1536x1024";
				case EnumGPTImage1Resolutions._1024x1536:
					return "1024x1536";
				case EnumGPTImage1Resolutions._1024x1024:
				// Any unlisted value falls back to 1024x1024.
				default:
					return "1024x1024";
			}
		}

		protected virtual string GerarPayloadImageQuality(EnumGPTImage1Quality qualidade)
		{
			switch (qualidade)
			{
				case EnumGPTImage1Quality.High:
					return "high";
				case EnumGPTImage1Quality.Low:
					return "low";
				case EnumGPTImage1Quality.Medium:
				// Any unlisted value falls back to "medium".
				default:
					return "medium";
			}
		}

		protected virtual string GetUrlGptImage()
		{
			// Plain concatenation: endpoint "E" and identifier "M" give
			// "E/openai/deployments/M/images/generations?api-version=…", so the endpoint should
			// not end in a slash.
			return this.EndpointChatImage + "/openai/deployments/" + this.IdentificacaoChatImage + "/images/generations?api-version=2025-04-01-preview";
		}

	}
}
