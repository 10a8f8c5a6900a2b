using System;

namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Status of an operation. Concluido and Sucesso are separate flags. Sucesso carries meaning
    /// only once Concluido is true, because an open operation also reports false.
    /// </summary>
    public class RetornoStatusOperacaoTotemTO
    {
        /// <summary>
		/// 0	WSM_ABERTO - Operação Aberta,aguardando item da interface ser selecionado para continuar operação.
		/// 10	WSM_LENDO_CHECKIN - Realizando check-in do veículo - Associado RFID
		/// 20	WSM_LENDO_RFID - Aguardando uma leitura (HID) do item de interface estiver finalizado no cliente.
		/// 21	WSM_LIBERADO - Motorista sob a tag
		/// 25	WSM_ASSOCIANDO_RFID - Associando uma TAG externa (RFID) ao ticket.
		/// 30	WSM_RFID_ASSOC - TAG associada ao veículo no estacionamento.
		/// 40	WSM_ASSOCIANDO_PLACA - Associando a placa do veículo ao ticket selecionado
		/// 50	WSM_RK3BYN_PLACA_OK - A placa do motorista está OK, aguardando confirmação do usuário.
		/// 60	WSM_FIM - Fim da operação, item da interface confirmado pelo cliente.
		/// </summary>
        public int Status { get; set; }
        /// <summary>
		/// TRUE, Caso a operação tenha sido concluida, FALSE, Caso a operação ainda esteja aberta.
		/// </summary>
        public bool Concluido { get; set; }

        /// <summary>
		/// TRUE, Caso a operação tenha sido concluida com sucesso, FALSE, Caso a operação tenha sido concluida com falha.
		/// </summary>
        public bool Sucesso { get; set; }

        /// <summary>
		/// Mensagem de erro para a interface do totem.
		/// </summary>
        public string MensagemErro { get; set; }
        /// <summary>
		/// Mensagem de Erro para o Totem
		/// </summary>
        public string MensagemErroTotem { get; set; }
        /// <summary>
		/// Retorno de Dados das operação de Check-In
		/// </summary>
        public string DadosResposta { get; set; }
        /// <summary>
		/// Html para ser impresso pelo Totem na impressora (bluethoth)
		/// </summary>
        public string HtmlImpressao { get; set; }
        /// <summary>
		/// Informa o Código Guid da operação em aberto
		/// </summary>
        public string GuidOperacao { get; set; } = string.Empty;
    }
}
