/*
 * Describes one message in an Izix session: the user input and the reply, their timestamps, the
 * user's rating, flags for function calling and RAG, the documents used, token counts and a sent
 * flag. Only GuidMensagem carries PrimaryKey. GuidSessao is an ordinary column that ties the
 * message to its SessaoIzixConversaTO row by value. DescricaoTO returns the inherited Codigo.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    [TransferObject("SSCDBMax.SessaoIzixMensagensTO", "SSCDBMax")]
    public class SessaoIzixMensagensTO : AbstractTO
    {
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get
            {
                return Codigo;
            }
        }

        [DisplayName("Guid da Mensagem")]
        [ColumnName("GuidMensagem")]
        [PrimaryKey]
        [DisplayGridAttribute(true)]
        public string GuidMensagem { get; set; }

        /// <summary>
        /// Not part of the key, so many messages can share one session GUID.
        /// </summary>
        [DisplayName("Guid da Sessão")]
        [ColumnName("GuidSessao")]
        [DisplayGridAttribute(true)]
        public string GuidSessao { get; set; }

        [DisplayName("Input do Usuario")]
        [ColumnName("InputUsuario")]
        [DisplayGridAttribute(true)]
        public string InputUsuario { get; set; }

        [DisplayName("Resposta do Izix")]
        [ColumnName("RespostaIzix")]
        [DisplayGridAttribute(true)]
        public string RespostaIzix { get; set; }

        /// <summary>
        /// Named and labeled as UTC, but nothing here converts, so the caller must assign UTC
        /// values; an unset value is DateTime.MinValue, as it is for DataHoraIzixUTC.
        /// </summary>
        [DisplayName("Data e Hora do input do usuario (UTC)")]
        [ColumnName("DataHoraUsuarioUTC")]
        [DisplayGridAttribute(true)]
        public DateTime DataHoraUsuarioUTC { get; set; }

        [DisplayName("Data e Hora da resposta do Izix (UTC)")]
        [ColumnName("DataHoraIzixUTC")]
        [DisplayGridAttribute(true)]
        public DateTime DataHoraIzixUTC { get; set; }

        /// <summary>
        /// Nullable, so an unset rating stays null and differs from an explicit false;
        /// MotivoAvaliacao below is nullable in the same way.
        /// </summary>
        [DisplayName("Avalição do Usuario")]
        [ColumnName("Avaliacao")]
        [DisplayGridAttribute(true)]
        public bool? Avaliacao { get; set; }

        [DisplayName("Motivo da Avalição do Usuario")]
        [ColumnName("MotivoAvaliacao")]
        [DisplayGridAttribute(true)]
        public int? MotivoAvaliacao { get; set; }

        [DisplayName("Feedback da Avaliação do Usuario")]
        [ColumnName("FeedbackAvaliacao")]
        [DisplayGridAttribute(true)]
        public string FeedbackAvaliacao { get; set; }

        /// <summary>
        /// New instances start at 1 rather than the int default of 0, so an object that never sets
        /// this still carries 1.
        /// </summary>
        [DisplayName("Tipo da Mensagem do Izix")]
        [ColumnName("TipoMensagemIzix")]
        [DisplayGridAttribute(true)]
        public int TipoMensagemIzix { get; set; } = 1;

        [DisplayName("Function Calling foi utilizado")]
        [ColumnName("FunctionCalling")]
        [DisplayGridAttribute(true)]
        public bool FunctionCalling { get; set; }

        [DisplayName("RAG foi utilizado")]
        [ColumnName("UtilizouRag")]
        [DisplayGridAttribute(true)]
        public bool UtilizouRag { get; set; }

        [DisplayName("Documentos utilizados no RAG")]
        [ColumnName("DocumentosUtilizados")]
        [DisplayGridAttribute(true)]
        public string DocumentosUtilizados { get; set; }

        /// <summary>
        /// Per-message counts kept apart from the session's TotalInputTokens and TotalOutputTokens;
        /// nothing here keeps the two in step.
        /// </summary>
        [DisplayName("Quantidade de tokens de input utilizadas na requisições")]
        [ColumnName("InputTokens")]
        [DisplayGridAttribute(true)]
        public int InputTokens { get; set; }

        [DisplayName("Quantidade de tokens de output utilizadas na respostas")]
        [ColumnName("OutputTokens")]
        [DisplayGridAttribute(true)]
        public int OutputTokens { get; set; }

        /// <summary>
        /// Separate from the session's JaEnviadoFenleLor flag, so a session and its messages are
        /// tracked as sent independently.
        /// </summary>
        [DisplayName("Esta mensagem já foi enviada para o FenleLor")]
        [ColumnName("JaEnviadoParaFenleLor")]
        [DisplayGridAttribute(true)]
        public bool JaEnviadoParaFenleLor { get; set; }
    }
}
