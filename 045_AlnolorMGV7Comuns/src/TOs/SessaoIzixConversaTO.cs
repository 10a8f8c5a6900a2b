/*
 * Describes one Izix conversation session row: a GUID key, user identifier and name, start and
 * last-change times, device ID and shared key, sent and active flags, used rotulos, product,
 * origin platform and token totals. The eTags tag names and the ColumnName attributes are two
 * separate name lists, so a rename in one does not carry over to the other. DescricaoTO returns
 * the inherited Codigo.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using priralix.iot.cloud.prix.core.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    [TransferObject("SSCDBMax.SessaoIzixConversaTO", "SSCDBMax")]
    public class SessaoIzixConversaTO : AbstractTO
    {
        /// <summary>Column names of the session table (047 SessaoIzixConversaNegocio).</summary>
        public enum eTags
        {
            /// <summary>
            /// Members take ordinal values 0 to 11 in declaration order, so inserting or reordering
            /// one shifts the numeric value of every later member.
            /// </summary>
            SIC_CODIGO,
            SIC_IDENT_USUARIO,
            SIC_USUARIO,
            SIC_GUID_CONVERSA,
            SIC_DATA_CRIACAO,
            SIC_DATA_ULTIMA_INTERACAO,
            SIC_DEVICEID,
            SIC_SHAREDKEY,
            SIC_ENVIADOFENLELOR,
            SIC_CONVERSA_ATIVA,
            SIC_TOTAL_INPUT_TOKENS,
            SIC_TOTAL_OUTPUT_TOKENS
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get
            {
                return Codigo;
            }
        }

        [DisplayName("Guid da Sessão")]
        [ColumnName("GuidSessao")]
        [PrimaryKey]
        [DisplayGridAttribute(true)]
        public string GuidSessao { get; set; }

        [DisplayName("Identificador do Usuario")]
        [ColumnName("IdentificadorUsuario")]
        [DisplayGridAttribute(true)]
        public string IdentificadorUsuario { get; set; }

        [DisplayName("Nome do Usuario")]
        [ColumnName("Usuario")]
        [DisplayGridAttribute(true)]
        public string Usuario { get; set; }

        /// <summary>
        /// No initializer, so an unset value is DateTime.MinValue; the same holds for
        /// DataUltimaAlteracao below.
        /// </summary>
        [DisplayName("Data e Hora da Inicial da Sessão")]
        [ColumnName("DataHoraInicio")]
        [DisplayGridAttribute(true)]
        public DateTime DataHoraInicio { get; set; }

        [DisplayName("Data e Hora da Ultima Alteração na Sessão")]
        [ColumnName("DataUltimaAlteracao")]
        [DisplayGridAttribute(true)]
        public DateTime DataUltimaAlteracao { get; set; }

        [DisplayName("Device ID da Máquina")]
        [ColumnName("DeviceID")]
        [DisplayGridAttribute(true)]
        public string DeviceID { get; set; }

        [DisplayName("Chave Compartilhada da Máquina")]
        [ColumnName("SharedKey")]
        [DisplayGridAttribute(true)]
        public string SharedKey { get; set; }

        [DisplayName("Já foi enviado para o FenleLor")]
        [ColumnName("JaEnviadoFenleLor")]
        [DisplayGridAttribute(true)]
        public bool JaEnviadoFenleLor { get; set; }

        [DisplayName("Conversa Ativa")]
        [ColumnName("ConversaAtiva")]
        [DisplayGridAttribute(true)]
        public bool ConversaAtiva { get; set; }

        [DisplayName("Rotulos Utilizados")]
        [ColumnName("Rotulos")]
        [DisplayGridAttribute(true)]
        public string Rotulos { get; set; }

        /// <summary>
        /// Defaults to FenleLorMGV55 for new instances.
        /// </summary>
        [DisplayName("Produto da Sessão")]
        [ColumnName("Produto")]
        [DisplayGridAttribute(true)]
        public EnumProdutoTALNEVAN Produto { get; set; } = EnumProdutoTALNEVAN.FenleLorMGV55;

        /// <summary>
        /// Initialized from the name of the same enum member that Produto defaults to, but the two
        /// are independent: assigning Produto later does not update this string.
        /// </summary>
        [DisplayName("Identificador Único da Plataforma de Origem")]
        [ColumnName("IdentificadorUnicoPlataforma")]
        [DisplayGridAttribute(true)]
        public string IdentificadorUnicoPlataforma { get; set; } = EnumProdutoTALNEVAN.FenleLorMGV55.ToString();

        /// <summary>
        /// Plain stored counts; nothing in this class adds up the per-message InputTokens and
        /// OutputTokens of SessaoIzixMensagensTO into these totals.
        /// </summary>
        [DisplayName("Total de Tokens de Input Utilizados")]
        [ColumnName("TotalInputTokens")]
        [DisplayGridAttribute(true)]
        public int TotalInputTokens { get; set; }

        [DisplayName("Total de Tokens de Output Utilizados")]
        [ColumnName("TotalOutputTokens")]
        [DisplayGridAttribute(true)]
        public int TotalOutputTokens { get; set; }
    }
}
