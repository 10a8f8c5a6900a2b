using System.Collections.Generic;
using Microsoft.SemanticKernel;
using cloud.zalvivik.Izix.Business.Interface;

namespace cloud.zalvivik.Izix.Business.Implementation.Model
{
    /// <summary>
    /// A request-scoped bag filled by the chat service before the factory sees it; one instance
    /// should serve one request.
    /// </summary>
    public class AgentFactoryArguments
    {
        private string? _identificadorUsuario;

        public string? GuidSessao { get; set; }

        public List<IMessage>? Mensagens { get; set; }

        public Kernel? Kernel { get; set; }

        public ISessionManagerService? SessionManagerService { get; set; }

        public string? PromptUsuario { get; set; }

        public Dictionary<int, string>? TagsDisponiveis { get; set; }

        public string? Produto { get; set; }

        public int IdUsuario { get; set; }

        public string IdentificadorUsuario
        {
            // Falls back to IdUsuario as text when no identifier is set, e.g. 42 becomes "42".
            get => string.IsNullOrEmpty(_identificadorUsuario) ? IdUsuario.ToString() : _identificadorUsuario;
            set => _identificadorUsuario = value;
        }
    }
}
