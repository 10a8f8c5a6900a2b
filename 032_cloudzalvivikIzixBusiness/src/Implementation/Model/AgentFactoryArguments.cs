/*
 * Carries the per-request data that AgentChatService and the agent or orchestration factories
 * share. The session id, history, prompt, session manager and kernel are set by the service before
 * the factory runs, while the remaining properties describe the user, product and options supplied
 * by the caller. IdentificadorUsuario falls back to IdUsuario as text when no explicit value was
 * set.
 */
using System.Collections.Generic;
using Microsoft.SemanticKernel;
using cloud.zalvivik.Izix.Business.Interface;
using cloud.zalvivik.comuns.portable.Enums;
using priralix.iot.cloud.prix.core.Enums;

namespace cloud.zalvivik.Izix.Business.Implementation.Model
{
    public class AgentFactoryArguments
    {
        private string? _identificadorUsuario;

        public string? GuidSessao { get; set; }

        public List<IMessage>? Mensagens { get; set; }

        /// <summary>
        /// Overwritten by AgentChatService with the kernel built for each call, so a value set by
        /// the caller is not kept.
        /// </summary>
        public Kernel? Kernel { get; set; }

        public ISessionManagerService? SessionManagerService { get; set; }

        public string? PromptUsuario { get; set; }

        /// <summary>
        /// Tag ids and names for topic detection; a non-empty dictionary makes AgentChatService
        /// reply with topics when no filter was given.
        /// </summary>
        public Dictionary<int, string>? TagsDisponiveis { get; set; }

        public string? Produto { get; set; }

        public int IdUsuario { get; set; }

        public string? DeviceID { get; set; }

        public string? SharedKey { get; set; }

        public int? IdAssinatura { get; set; }

        public EnumProdutoTALNEVAN? ProdutoTALNEVAN { get; set; }

        public string? Plataforma { get; set; }

        public EnumLiberacaoAcessoAgenteIA? TipoLiberacao { get; set; }

        public int? FuncionalidadeDeProdutoUtilizada { get; set; }

        public int? FuncionalidadeFenleLorUtilizada { get; set; }

        public string? GuidExecucaoAtual { get; set; }

        public ISystemPromptRetriever? SystemPromptRetriever { get; set; }

        public IAuditoriaAgent? AuditoriaAgent { get; set; }

        /// <summary>
        /// Agents the selector may choose from: id and description.
        /// </summary>
        public Dictionary<int, string>? AgentesDisponiveis { get; set; }

        /// <summary>
        /// Example: with IdUsuario 42 and no value set, or null or empty set, the getter returns
        /// "42".
        /// </summary>
        public string IdentificadorUsuario
        {
            get => string.IsNullOrEmpty(_identificadorUsuario) ? IdUsuario.ToString() : _identificadorUsuario;
            set => _identificadorUsuario = value;
        }
    }
}
