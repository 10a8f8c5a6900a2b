using Newtonsoft.Json;
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// The JSON keys are short codes that differ from the C# names (estCod, flxCod, opeCod,
    /// volIdtSecDst, idRelacionaAgrupamento). Any change to them must match the other side exactly.
    /// </summary>
    public class RelacionamentoAgrupamentosMWSTO
    {
        private int assinatura;
        /// <summary>
        /// Id is read from and written to "idRelacionaAgrupamento", not "id".
        /// </summary>
        private int id;
        private int codigoDoEstabelecimento;
        private int codigoDoFluxo;
        private int codigoDaOperacao;
        private int identificacaoVolumeSecundarioDestino;
        /// <summary>
        /// DataHoraRelacao is non-nullable, so a missing date becomes DateTime.MinValue instead of
        /// null. The time zone depends on how the JSON text is parsed.
        /// </summary>
        private DateTime dataHoraRelacao;
        /// <summary>
        /// Integer fields default to 0 when absent, so 0 cannot be told apart from "not sent".
        /// </summary>
        private int numeroEstado;

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public RelacionamentoAgrupamentosMWSTO()
        {
        }

        /// <summary>
        /// Adiciona o agrupamento da assinatura como estrangeira.
        /// </summary>
        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura
        {
            get => assinatura;
            set => assinatura = value;
        }

        /// <summary>
        /// Identificador único do relacionamento do agrupamento em busca do mws
        /// </summary>
        [JsonProperty(PropertyName ="idRelacionaAgrupamento")]
        public int Id
        {
            get => id;
            set => id = value;
        }

        /// <summary>
        /// Informação do agrupamento código de estabelecimento
        /// </summary>
        [JsonProperty(PropertyName = "estCod")]
        public int CodigoDoEstabelecimento
        {
            get => codigoDoEstabelecimento;
            set => codigoDoEstabelecimento = value;
        }

        /// <summary>
        /// Informação do agrupamento código de fluxo
        /// </summary>
        [JsonProperty(PropertyName = "flxCod")]
        public int CodigoDoFluxo
        {
            get => codigoDoFluxo;
            set => codigoDoFluxo = value;
        }

        /// <summary>
        /// Informação do agrupamento código de operação
        /// </summary>
        [JsonProperty(PropertyName = "opeCod")]
        public int CodigoDaOperacao
        {
            get => codigoDaOperacao;
            set => codigoDaOperacao = value;
        }

        /// <summary>
        /// Informação do agrupamento identificação de volumen secundario
        /// </summary>
        [JsonProperty(PropertyName = "volIdtSecDst")]
        public int IdentificacaoVolumeSecundarioDestino
        {
            get => identificacaoVolumeSecundarioDestino;
            set => identificacaoVolumeSecundarioDestino = value;
        }

        /// <summary>
        /// Informação da data e hora que foi efetuado o relacionamento dos agrupamentos no MWS
        /// </summary>
        [JsonProperty(PropertyName = "dataHoraRelaciona")]
        public DateTime DataHoraRelacao
        {
            get => dataHoraRelacao;
            set => dataHoraRelacao = value;
        }

        /// <summary>
        /// Informação da estrutura de estados os relacionamentos de agrupamento no MWS
        /// </summary>
        [JsonProperty(PropertyName = "numeroEstado")]
        public int NumeroEstado
        {
            get => numeroEstado;
            set => numeroEstado = value;
        }
    }
}
