using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Queue entry for one vehicle ticket. FilaSequencial and Fila both name the queue and neither
    /// setter keeps the other in step, so callers must set both to the same queue.
    /// </summary>
    public class EFilaVeiculo : EBase
    {
        /// <summary>
        /// Every field keeps its default (0, DateTime.MinValue, null) until a caller assigns it, so
        /// 0 and DateTime.MinValue also stand for "not set".
        /// </summary>
        private Int32 posicao;
        private DateTime data;
        private Int32 estado;
        private Int32 filaSequencial;
        private EFila fila;
        /// <summary>
        /// Int64 here, while EFluxoTicket.TicketSequencial is int, so copying a ticket number from
        /// this class into that one needs a narrowing cast.
        /// </summary>
        private Int64 ticketSequencial;
        private DateTime dataAtualizacao;
        /// <summary>
        /// Stays null until a message is assigned, so display code must handle null.
        /// </summary>
        private string mensagemUsuario;
        
        /// <summary>
        /// Inicializa a Classe
        /// </summary>
        public EFilaVeiculo()
            : base()
        {
        }

        /// <summary>
        /// Informa a posição na fila deste ticket.
        /// </summary>
        [DataMember]
        public Int32 Posicao
        {
            get
            {
                return posicao;
            }
            set
            {
                posicao = value;
            }
        }

        /// <summary>
        /// Informa a data do ingresso do veículo na fila.
        /// </summary>
        [DataMember]
        public DateTime Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

        /// <summary>
        /// Informa o estado em que esse veículo está na fila.
        /// </summary>
        [DataMember]
        public Int32 Estado
        {
            get
            {
                return estado;
            }
            set
            {
                estado = value;
            }
        }

        /// <summary>
        /// Indica de qual fila o veículo faz parte.
        /// </summary>
        [DataMember]
        public Int32 FilaSequencial
        {
            get
            {
                return filaSequencial;
            }
            set
            {
                filaSequencial = value;
            }
        }

        /// <summary>
        /// Retorna a fila a qual o veículo pertence.
        /// </summary>
        [DataMember]
        public EFila Fila
        {
            get
            {
                return fila;
            }
            set
            {
                fila = value;
            }
        }

        /// <summary>
        /// Indica o número identificador do ticket de fila.
        /// </summary>
        [DataMember]
        public Int64 TicketSequencial
        {
            get
            {
                return ticketSequencial;
            }
            set
            {
                ticketSequencial = value;
            }
        }

        /// <summary>
        /// Informa a última data em que a informação da fila foi atualizada. Informativo.
        /// </summary>
        [DataMember]
        public DateTime DataAtualizacao
        {
            get
            {
                return dataAtualizacao;
            }
            set
            {
                dataAtualizacao = value;
            }
        }

        /// <summary>
        /// Informa uma mensagem para informar o usuário sobre o estado da operação do veículo.
        /// </summary>
        [DataMember]
        public string MensagemUsuario
        {
            get { return mensagemUsuario; }
            set { mensagemUsuario = value; }
        }
    }
}
