using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Status request record. DataHoraResposta stays null until the app answers.
    /// </summary>
    public class SolicitacaoStatusCPSTO
    {
        private long _sequencial;
        private DateTime _dataHoraEnvio;
        private DateTime? _dataHoraResposta;
        private int _status;

        /// <summary>
        /// Construtor sem parâmetros
        /// </summary>
        public SolicitacaoStatusCPSTO()
        {
        }

        /// <summary>
        /// Identificador sequencial da solicitação de status no banco
        /// </summary>
        public long Sequencial { get => _sequencial; set => _sequencial = value; }
        /// <summary>
        /// Data e hora de envio da solicitação
        /// </summary>
        public DateTime DataHoraEnvio { get => _dataHoraEnvio; set => _dataHoraEnvio = value; }
        /// <summary>
        /// Data e hora de resposta informada pelo aplicativo
        /// </summary>
        public DateTime? DataHoraResposta { get => _dataHoraResposta; set => _dataHoraResposta = value; }
        /// <summary>
        /// Status orientado pelo aplicativo
        /// </summary>
        public int Status { get => _status; set => _status = value; }
    }
}
