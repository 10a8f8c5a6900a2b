/*
 * Carries one monitoring item's settings as a plain data object for Json.NET. Each public property
 * wraps a private field and is bound by its JsonProperty attribute to a camelCase JSON key, so
 * renaming a C# property keeps the wire format, but changing a PropertyName string changes it.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoP03TO
    {
        private string descricao;
        private long id;
        private string nomeDiv;
        private string nomeIndicador;
        private int assinatura;
        private int indicador;
        private int dispositivo;
        /// <summary>
        /// Starts at 30 because the field initializer runs in the constructor before Json.NET
        /// assigns values. JSON that omits intervaloAtualizacao therefore leaves 30 in place rather
        /// than 0.
        /// </summary>
        private long intervaloAtualizacao = 30;
        private int tamanho;

        public ItemMonitoramentoP03TO() { }

        [JsonProperty(PropertyName = "descricao")]
        public string Descricao { get { return descricao; } set { descricao = value; } }

        [JsonProperty(PropertyName = "id")]
        public long Id { get { return id; } set { id = value; } }

        [JsonProperty(PropertyName = "nomeDiv")]
        public string NomeDiv { get { return nomeDiv; } set { nomeDiv = value; } }

        [JsonProperty(PropertyName = "nomeIndicador")]
        public string NomeIndicador { get { return nomeIndicador; } set { nomeIndicador = value; } }

        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get { return assinatura; } set { assinatura = value; } }

        [JsonProperty(PropertyName = "indicador")]
        public int Indicador { get { return indicador; } set { indicador = value; } }

        [JsonProperty(PropertyName = "dispositivo")]
        public int Dispositivo { get { return dispositivo; } set { dispositivo = value; } }

        [JsonProperty(PropertyName = "intervaloAtualizacao")]
        public long IntervaloAtualizacao { get { return intervaloAtualizacao; } set { intervaloAtualizacao = value; } }

        [JsonProperty(PropertyName = "tamanho")]
        public int Tamanho { get { return tamanho; } set { tamanho = value; } }
    }
}
