using System.Collections.Generic;

namespace cloud.zalvivik.izix.model.TO
{
    /// <summary>
    /// Chat sessions and messages that the installation sends to the portal.
    /// </summary>
    public class IzixMensagensProdutoTO : IzixRequestCredentialsTO
    {
        public List<MensagenIzixTO> MensagensIzix { get; set; } = new List<MensagenIzixTO>();

        public List<SessaoIzixConversaTO> SessoesIzix { get; set; } = new List<SessaoIzixConversaTO>();
    }

    /// <summary>
    /// The ids of the sessions and messages that the portal stored.
    /// </summary>
    public class RespostaIzixArmazenarMensagensTO
    {
        public List<string> SessoesIzixID { get; set; } = new List<string>();

        public List<string> MensagensIzixID { get; set; } = new List<string>();
    }
}
