using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Estado do Protocolo
    /// </summary>
    public enum EnumEstadoProtocoloPreCadastroOnline
    {
        /// <summary>
        /// Protocolo criado como offline.
        /// </summary>
        [Description("Protocolo criado como offline.")]
        None = 0,

        /// <summary>
        /// Requisição enviada para o Guardian Desktop.
        /// </summary>
        [Description("Requisição enviada para o Guardian Desktop.")]
        AguardandoSincronizacao = 539,

        /// <summary>
        /// Ticket sincronizado com o Guardian Desktop.
        /// </summary>
        [Description("Ticket sincronizado com o Guardian Desktop.")]
        TicketCriado = 540,

        /// <summary>
        /// Ocorreu um erro na sincronização do ticket. É necessária uma ação na Cloud Zalvivik.
        /// </summary>
        [Description("Ocorreu um erro na sincronização do ticket. É necessária uma ação na Cloud Zalvivik.")]
        AguardandoCorrecao = 541,

        /// <summary>
        /// Requisição de cancelamento enviada para o Guardian Desktop.
        /// </summary>
        [Description("Requisição de cancelamento enviada para o Guardian Desktop.")]
        CancelamentoSolicitado = 656,

        /// <summary>
        /// Ocorreu um erro no cancelamento do ticket.
        /// </summary>
        [Description("Ocorreu um erro no cancelamento do ticket.")]
        NaoFoiPossivelCancelar = 657,

        /// <summary>
        /// Vaga de agendamento ocupada por ticket criado no guardian desktop.
        /// </summary>
        [Description("Vaga de agendamento ocupada por ticket criado no guardian desktop.")]
        VagaGuardianDesktop = 754,

        /// <summary>
        /// Ocorreu um erro na edição do ticket.
        /// </summary>
        [Description("Ocorreu um erro na edição do ticket.")]
        NaoFoiPossivelEditar = 786,

        /// <summary>
        /// Protocolo sem todos os dados necessários para sincronizar com o Guardian Desktop.
        /// </summary>
        [Description("Protocolo sem todos os dados necessários para sincronizar com o Guardian Desktop.")]
        ProtocoloParcial = 843,

        /// <summary>
        /// Protocolo aguardando a placa da carreta para sincronizar com o Guardian Desktop.
        /// </summary>
        [Description("Protocolo aguardando a placa da carreta para sincronizar com o Guardian Desktop.")]
        AguardandoPlacas = 844,

        /// <summary>
        /// Protocolo com agendamento salvo, mas aguardando operação para ser sincronizado com o Guardian Desktop.
        /// </summary>
        [Description("Protocolo com agendamento salvo, mas aguardando operação para ser sincronizado com o Guardian Desktop.")]
        ProtocoloAgendado = 914,

        /// <summary>
        /// Protocolo com agendamento realizado e sincronizado com o Guardian Desktop.
        /// </summary>
        [Description("Protocolo com agendamento realizado e sincronizado com o Guardian Desktop.")]
        AgendamentoConcluido = 915,

        /// <summary>
        /// Protocolo com agendamento, Não Autorizado por estar fora das margens de tolerância da agenda.
        /// </summary>
        [Description("Protocolo com agendamento, Não Autorizado por estar fora das margens de tolerância da agenda.")]
        AgendamentoNaoAutorizado = 916,

        /// <summary>
        /// Protocolo com agendamento, aguardando liberação por estar fora das margens de tolerância da agenda.
        /// </summary>
        [Description("Protocolo com agendamento, aguardando liberação por estar fora das margens de tolerância da agenda.")]
        AgendamentoAguardandoLiberacao = 917,

        /// <summary>
        /// Protocolo com agendamento, cancelado automaticamente por atraso.
        /// </summary>
        [Description("Protocolo com agendamento, cancelado automaticamente por atraso.")]
        AgendamentoCancelado = 918,
    }
}
