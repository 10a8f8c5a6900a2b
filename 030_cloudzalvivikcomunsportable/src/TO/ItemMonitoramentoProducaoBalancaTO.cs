/*
 * Holds one monitoring item's settings, including two enum-typed choices, as a Json.NET data
 * object with explicit JSON key names. Most keys match the field names, but Loja is bound to
 * lojaId, so JSON producers and consumers must use that key.
 */
using cloud.zalvivik.comuns.portable.Enums;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoProducaoBalancaTO
    {
        private int id;
        private int assinaturaId;
        private int loja;
        /// <summary>
        /// Defaults to 30 for payloads that omit intervaloAtualizacao, since the initializer runs
        /// before Json.NET fills the object. Unlike the long used in ItemMonitoramentoP03TO, it is
        /// an int here.
        /// </summary>
        private int intervaloAtualizacao = 30;

        private EnumPeriodoAnalise periodoAnalise;
        private string nomeDiv;
        private string descricao;
        private string nomeAssinatura;
        private string nomeLoja;
        /// <summary>
        /// No converter attribute is set on PeriodoAnalise or Metrica, so whether these enums are
        /// written as numbers or names depends on the serializer settings in use.
        /// </summary>
        private EnumTipoMetrica metrica;
        private int tamanho;

        public ItemMonitoramentoProducaoBalancaTO() { }

        [JsonProperty(PropertyName = "id")]
        public int Id { get { return id; } set { id = value; } }

        [JsonProperty("assinaturaId")]
        public int AssinaturaId { get { return assinaturaId; } set { assinaturaId = value; } }

        [JsonProperty("lojaId")]
        public int Loja { get { return loja; } set { loja = value; } }

        [JsonProperty("intervaloAtualizacao")]
        public int IntervaloAtualizacao { get { return intervaloAtualizacao; } set { intervaloAtualizacao = value; } }

        [JsonProperty("periodoAnalise")]
        public EnumPeriodoAnalise PeriodoAnalise { get { return periodoAnalise; } set { periodoAnalise = value; } }

        [JsonProperty(PropertyName = "nomeDiv")]
        public string NomeDiv { get { return nomeDiv; } set { nomeDiv = value; } }

        [JsonProperty(PropertyName = "descricao")]
        public string Descricao { get { return descricao; } set { descricao = value; } }

        [JsonProperty(PropertyName = "nomeAssinatura")]
        public string NomeAssinatura { get { return nomeAssinatura; } set { nomeAssinatura = value; } }

        [JsonProperty(PropertyName = "nomeLoja")]
        public string NomeLoja { get { return nomeLoja; } set { nomeLoja = value; } }

        [JsonProperty(PropertyName = "metrica")]
        public EnumTipoMetrica Metrica { get { return metrica; } set { metrica = value; } }

        [JsonProperty(PropertyName = "tamanho")]
        public int Tamanho { get { return tamanho; } set { tamanho = value; } }
    }
}
