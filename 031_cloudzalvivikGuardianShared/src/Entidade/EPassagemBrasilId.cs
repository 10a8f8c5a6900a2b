using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Entidade que representa a tabela PRIRALIX_PASSAGEM_BRASIL_ID no banco de dados
    /// </summary>
    [DataContract]
    public class EPassagemBrasilId : EBase
    {
        #region Atributos
        /// <summary>
        /// Every value here is copied from the read. The strings have no format checks, and the
        /// serial number is a string even though it holds digits.
        /// </summary>
        string identificador;
        string numeroSerieIdentificador;
        string dispositivo;
        /// <summary>
        /// These int ticket and operation keys are narrower than the long? keys used in
        /// EMovimentacaoPatio.
        /// </summary>
        int sequencialTicket;
        int sequencialOperacao;
        /// <summary>
        /// This DateTime is not nullable, so an unset value serializes as DateTime.MinValue rather
        /// than being omitted.
        /// </summary>
        DateTime dataIdentificacao;
        #endregion atributos

        /// <summary>
        /// Instancia um novo elemento de EPassagemBrasilId.
        /// </summary>
        public EPassagemBrasilId()
        {

        }

        #region Propriedades
        /// <summary>
        /// Identificação da Placa.
        /// </summary>
        /// <value>
        /// Representa a placa do veículo identificada 
        /// </value>
        [DataMember]
        public string Identificador { get => identificador; set => identificador = value; }

        /// <summary>
        /// Serie do Identificador Ativo usado para identificar o veículo.
        /// </summary>
        /// <value>
        /// Aceita números.
        /// </value>
        [DataMember]
        public string NumeroSerieIdentificador { get => numeroSerieIdentificador; set => numeroSerieIdentificador = value; }

        /// <summary>
        /// Representa o dispositivo de comunicação utilizado pelo identificador passivo.
        /// </summary>
        /// <value>
        /// Aceita uma string.
        /// </value>
        [DataMember]
        public string Dispositivo { get => dispositivo; set => dispositivo = value; }

        /// <summary>
        /// Sequencial do ticket que utilizou este identificador em uma operação.
        /// </summary>
        /// <value>
        /// Representa o sequencial do Ticket.
        /// </value>
        [DataMember]
        public int SequencialTicket { get => sequencialTicket; set => sequencialTicket = value; }

        /// <summary>
        /// Sequencial da OPERACAO_TICKET que utilizou este identificador em uma operação.
        /// </summary>
        /// <value>
        /// Representa o sequencial da OPERACAO_TICKET.
        /// </value>
        [DataMember]
        public int SequencialOperacao { get => sequencialOperacao; set => sequencialOperacao = value; }

        /// <summary>
        /// Data que o veículo foi Identificado.
        /// </summary>
        /// <value>
        /// Aceita um DateTime.
        /// </value>
        [DataMember]
        public DateTime DataIdentificacao { get => dataIdentificacao; set => dataIdentificacao = value; }


        #endregion Propriedades
    }
}
