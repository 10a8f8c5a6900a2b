using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enumerado relativo as ações da API Rest
    /// </summary>
    public enum EnumAcoesAPIRest
    {
        /// <summary>    
        /// Ações ou integrações de sistemas para alteração na geração de mensagem (Log e E-mail)                        
        /// </summary>
        [TraducaoTag(731)] // Todos
        [Description("Todos")]
        Todos = 0,

        /// <summary>
        /// Explicit large codes keep the numbers stable; a new member needs an unused code in this
        /// range.
        /// </summary>
        [TraducaoTag(723)] // Cadastra novo Ticket
        [Description("Cadastrar Ticket")]
        CadastraTicket = 313491,

        [TraducaoTag(724)] // Altera Ticket
        [Description("Alterar Ticket")]
        AlteraTicket = 313492,

        [TraducaoTag(725)] // Trocar Fluxo
        [Description("Trocar fluxo do Ticket")]
        TrocaFluxoTicket = 313493,

        [TraducaoTag(726)] // Manutenção de Ticket
        [Description("Manutenção de Ticket")]
        ManutencaoTicket = 313494,

        [TraducaoTag(727)] // Acionar Cancela
        [Description("Acionar cancela")]
        AcionaCancela = 313495,

        /// <summary>
        /// The registration entities start a separate block of codes, 313580 to 313583.
        /// </summary>
        [TraducaoTag(787)] // Pessoa
        [Description("Pessoa")]
        Pessoa = 313580,

        [TraducaoTag(788)] // Item
        [Description("Item")]
        Item = 313581,

        [TraducaoTag(789)] // Emissor
        [Description("Emissor")]
        Emissor = 313582,

        [TraducaoTag(790)] // Transportadora
        [Description("Transportadora")]
        Transportadora = 313583,
    }
}
