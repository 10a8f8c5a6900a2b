/*
 * Holds a flat set of ints and strings that Json.NET binds one to one to camelCase keys, adding
 * them to the members inherited from ItemMonitoramentoRetornoParametrosTO. Nothing here validates
 * or links the values. Ids and their display names (loja and nomeLoja, assinatura and
 * nomeAssinatura, grupo and grupoDescricao) are kept separately, so a caller that changes one must
 * update the other itself.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoPesagensGruposTO : ItemMonitoramentoRetornoParametrosTO
    {
        private string descricao;
        private int loja;
        private int assinatura;
        private int indicador;
        private int balanca;
        private int tamanhoFonte;
        private string nomeAssinatura;
        private string nomeLoja;
        /// <summary>
        /// Defaults to 1, not 0, because the initializer runs before deserialization. A payload
        /// without qtdDias yields 1, while an explicit 0 in the JSON still overwrites it.
        /// </summary>
        private int qtdDias = 1;
        private string nomeIndicador;
        private int tamanho;
        /// <summary>
        /// Kept as a single string; this class does not split or parse it, so its format is
        /// whatever the producer and consumer agree on.
        /// </summary>
        private string assinaturasAssociadasId;
        private int grupo;
        private string grupoDescricao;
        /// <summary>
        /// Has no initializer, so a payload without limitePesagens leaves 0.
        /// </summary>
        private int limitePesagens;

        public ItemMonitoramentoPesagensGruposTO() { }

        [JsonProperty(PropertyName = "descricao")]
        public string Descricao { get { return descricao; } set { descricao = value; } }

        [JsonProperty(PropertyName = "loja")]
        public int Loja { get { return loja; } set { loja = value; } }

        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get { return assinatura; } set { assinatura = value; } }

        [JsonProperty(PropertyName = "indicador")]
        public int Indicador { get { return indicador; } set { indicador = value; } }

        [JsonProperty(PropertyName = "balanca")]
        public int Balanca { get { return balanca; } set { balanca = value; } }

        [JsonProperty(PropertyName = "tamanhoFonte")]
        public int TamanhoFonte { get { return tamanhoFonte; } set { tamanhoFonte = value; } }

        [JsonProperty(PropertyName = "nomeAssinatura")]
        public string NomeAssinatura { get { return nomeAssinatura; } set { nomeAssinatura = value; } }

        [JsonProperty(PropertyName = "nomeLoja")]
        public string NomeLoja { get { return nomeLoja; } set { nomeLoja = value; } }

        [JsonProperty(PropertyName = "qtdDias")]
        public int QtdDias { get { return qtdDias; } set { qtdDias = value; } }

        [JsonProperty(PropertyName = "nomeIndicador")]
        public string NomeIndicador { get { return nomeIndicador; } set { nomeIndicador = value; } }

        [JsonProperty(PropertyName = "tamanho")]
        public int Tamanho { get { return tamanho; } set { tamanho = value; } }

        [JsonProperty(PropertyName = "assinaturasAssociadasId")]
        public string AssinaturasAssociadasId { get { return assinaturasAssociadasId; } set { assinaturasAssociadasId = value; } }

        [JsonProperty(PropertyName = "grupo")]
        public int Grupo { get { return grupo; } set { grupo = value; } }

        [JsonProperty(PropertyName = "grupoDescricao")]
        public string GrupoDescricao { get { return grupoDescricao; } set { grupoDescricao = value; } }

        [JsonProperty(PropertyName = "limitePesagens")]
        public int LimitePesagens { get { return limitePesagens; } set { limitePesagens = value; } }
    }
}
