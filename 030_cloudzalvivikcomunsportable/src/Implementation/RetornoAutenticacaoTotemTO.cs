namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Reply to a kiosk login, holding its identity, session and display settings.
    /// </summary>
    public class RetornoAutenticacaoTotemTO
    {
        /// <summary>
		/// Id do Registro do Conexao ESL Totem na cloud Zalvivik.
		/// </summary>
        public int Id { get; set; }
        /// <summary>
		/// Código do Conexao ESL Totem na cloud Zalvivik.
		/// </summary>
        public string Codigo { get; set; }
        /// <summary>
		/// Descrição do Conexao ESL Totem / Nome Amigável.
		/// </summary>
        public string Descricao { get; set; }
        /// <summary>
		/// Assinatura associada a este Totem.
		/// </summary>
        public int AssinaturaId { get; set; }
        /// <summary>
		/// Id da Sessão deste Totem na Cloud Zalvivik
		/// </summary>
        public string SessaoId { get; set; }
        /// <summary>
		/// Janela de tempo onde a sessão expira e o usuário deve realizar a autenticação novamente.
		/// </summary>
        public string TokenExpiracao { get; set; }

        /// <summary>
		/// Indica se o totem irá imprimir a etiqueta contendo as informações do Ticket. (0 - Não | 1 - Sim)
		/// </summary>
        public bool PossuiDispenser { get; set; }

        /// <summary>
		/// Porta COM da Impressora Zebra para Impressão dos tickets/comprovantes. (0 - Sem impressora | 1 - COM1, ...)
		/// </summary>
        public int? PortaCOM { get; set; }

        /// <summary>
		/// Modelo da etiqueta zebra para Nota/Ticket. Modelo padrão: A588, A5100.
		/// </summary>
        public string ModeloEtiqueta { get; set; }

        /// <summary>
		/// Mensagem que será apresentada no totem em caso de falha no checkin
		/// </summary>
        public string OrientacaoFalhaCheckin { get; set; }

        /// <summary>
		/// Mensagem que será apresentada no totem em caso de falha na associação de Tag
		/// </summary>
        public string OrientacaoFalhaTag { get; set; }

        /// <summary>
		/// Mensagem orientação em caso de falha na consulta de dados de agendamento de um cliente
		/// </summary>
        public string OrientacaoFalhaAgendamento { get; set; }

        /// <summary>
		/// URL do logo do cliente no servidor
		/// </summary>
        public string LogoClienteUrl { get; set; }

        /// <summary>
		/// Nome da planta
		/// </summary>
        public string NomePlanta { get; set; }
    }
}
