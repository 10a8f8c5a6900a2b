using System;
using System.ComponentModel.DataAnnotations.Schema;
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Time window for a ticket per period. The start, end and duration are all stored, and
    /// DuracaoDescricao is text that is not computed from the dates.
    /// </summary>
    public class EPeriodosTicket : EBase
    {
        #region Atributos        
        EPeriodo periodo;
        DateTime? dataInicio;
        /// <summary>
        /// A null end marks a period that is still open. The start can also be null, and nothing
        /// enforces that the start comes before the end.
        /// </summary>
        DateTime? dataTermino;
        string duracaoDescricao;
        /// <summary>
        /// Operation keys kept as strings. They must be parsed to compare them numerically, because
        /// text ordering puts "10" before "9".
        /// </summary>
        string operacaoInicio;
        string operacaoTermino;
        #endregion Atributos

        #region Construtores

        /// <summary>
        /// Instancia um novo elemento de EPeriodoTicket.
        /// </summary>
        public EPeriodosTicket()
        {
        }
        #endregion Construtores

        #region Propriedades
        /// <summary>
        /// Representa o Período da Entidade.
        /// </summary>
        /// <value>
        /// Aceita Códigos inteiros.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public EPeriodo Periodo { get => periodo; set => periodo = value; }

        /// <summary>
        /// Dato e Hora da Data Inicial do Período.
        /// </summary>
        /// <value>
        /// Aceita Data e Hora.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public DateTime? DataInicio { get => dataInicio; set => dataInicio = value; }

        /// <summary>
        /// Data e Hora da Data Final do Período.
        /// </summary>
        /// <value>
        /// Aceita Data e Hora.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public DateTime? DataTermino { get => dataTermino; set => dataTermino = value; }

        /// <summary>
        /// Informa a Duracao real trabalhada no Período.
        /// </summary>
        /// <value>
        /// Aceita texto.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public string DuracaoDescricao { get => duracaoDescricao; set => duracaoDescricao = value; }

        /// <summary>
        /// Informa o Sequencial da Operação de Início.
        /// </summary>
        /// <value>
        /// Aceita textro, mas sempre são números.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public string OperacaoInicio { get => operacaoInicio; set => operacaoInicio = value; }

        /// <summary>
        /// Informa o Sequencial da Operação de Término.
        /// </summary>
        /// <value>
        /// Aceita textro, mas sempre são números.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public string OperacaoTermino { get => operacaoTermino; set => operacaoTermino = value; }
        #endregion Propriedades
    }
}
