/*
 * Holds the shared state of an AI agent: which agent it is, the prompt actually used, model,
 * billing and usage identifiers, token counts and an audit flag, all set by subclasses through
 * protected setters. Two virtual hooks let subclasses act between steps. The image agent calls
 * AntesDeUtilizarSystemPrompt once the final prompt is built and before the request is sent.
 * PosProcessamentoRespostaAgenteTexto returns the text unchanged unless a subclass overrides it.
 */
using cloud.zalvivik.comuns.portable.Enums;
using cloud.zalvivik.Izix.Business.Implementation.Model;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.ChatCompletion;
using System;

namespace cloud.zalvivik.Izix.Business.SharedAgentes
{
	public abstract class GenericAgentIA
	{
		public EnumAgentesIA AgenteIA { get; protected set; }

		public string DefaultSystemPrompt { get; protected set; }

		public Action<string, Exception, string> CallbackLogger { get; protected set; }

		public Kernel Kernel { get; protected set; }

		public ChatHistory ChatHistory { get; protected set; }

		public IChatCompletionService ChatCompletionService { get; protected set; }

		public string SystemPromptUtilizado { get; protected set; }

		/// <summary>
		/// Reset to false by the image agent before each run; a subclass that records its own audit
		/// sets it true so the central audit is skipped.
		/// </summary>
		public bool JaRegistradoAuditoria { get; protected set; } = false;

		public AgentFactoryArguments AgentFactoryArguments { get; protected set; }

        public int QuantidadeTentativas { get; protected set; } = 1;

        public string ModeloUtilizado { get; protected set; }

        public EnumLiberacaoAcessoAgenteIA? TipoLiberacao { get; protected set; }

		public int? AssinaturaUtilizada { get; protected set; }

		public int? FuncionalidadeDeProdutoUtilizada { get; protected set; }

		public int? FuncionalidadeFenleLorUtilizada { get; protected set; }

		public string GuidExecucaoAtual { get; protected set; }

		public int InputTextTokens { get; protected set; } = 0;

		public int OutputTextTokens { get; protected set; } = 0;

		public int InputImageTokens { get; protected set; } = 0;

		public int OutputImageTokens { get; protected set; } = 0;

		public string RespostaRawString { get; protected set; }

		protected virtual void AntesDeUtilizarSystemPrompt()
		{
		}

		/// <summary>
		/// The default is the identity, so "abc" comes back as "abc".
		/// </summary>
		protected virtual string PosProcessamentoRespostaAgenteTexto(string resposta)
		{
			return resposta;
		}
	}
}
