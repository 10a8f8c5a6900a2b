/*
 * Holds the settings of an MWS production monitoring item: display settings plus four fixed
 * operation slots. Each slot stores an int code paired with a name, and all are mapped to JSON
 * keys through Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoMWSProducaoTO : ItemMonitoramentoMWSTO
    {
        private int _assinatura;
        private int _tamanhoDeFonte;
        private int _tempoDeAtualizacao;
        private int _quantidadeDeLinhas;
        /// <summary>
        /// The item uses four fixed slots rather than a collection. Each slot has its own pair of
        /// JSON keys, operacaoN and operacaoNNome, so adding a fifth slot means adding new fields
        /// and properties.
        /// </summary>
        private int _operacao1;
        /// <summary>
        /// The name is stored next to the code rather than looked up from it, and nothing here
        /// keeps the two consistent.
        /// </summary>
        private string _operacao1Nome;
        private int _operacao2;
        private string _operacao2Nome;
        private int _operacao3;
        private string _operacao3Nome;
        private int _operacao4;
        private string _operacao4Nome;

        public ItemMonitoramentoMWSProducaoTO()
        {
        }
        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get => _assinatura; set => _assinatura = value; }
        [JsonProperty(PropertyName = "tamanhoDeFonte")]
        public int TamanhoDeFonte { get => _tamanhoDeFonte; set => _tamanhoDeFonte = value; }
        [JsonProperty(PropertyName = "tempoDeAtualizacao")]
        public int TempoDeAtualizacao { get => _tempoDeAtualizacao; set => _tempoDeAtualizacao = value; }
        [JsonProperty(PropertyName = "quantidadeDeLinhas")]
        public int QuantidadeDeLinhas { get => _quantidadeDeLinhas; set => _quantidadeDeLinhas = value; }
        /// <summary>
        /// An unfilled slot keeps operacao1 at 0 and its name null, since int and string fields
        /// start that way.
        /// </summary>
        [JsonProperty(PropertyName = "operacao1")]
        public int Operacao1 { get => _operacao1; set => _operacao1 = value; }
        [JsonProperty(PropertyName = "operacao1Nome")]
        public string Operacao1Nome { get => _operacao1Nome; set => _operacao1Nome = value; }
        [JsonProperty(PropertyName = "operacao2")]
        public int Operacao2 { get => _operacao2; set => _operacao2 = value; }
        [JsonProperty(PropertyName = "operacao2Nome")]
        public string Operacao2Nome { get => _operacao2Nome; set => _operacao2Nome = value; }
        [JsonProperty(PropertyName = "operacao3")]
        public int Operacao3 { get => _operacao3; set => _operacao3 = value; }
        [JsonProperty(PropertyName = "operacao3Nome")]
        public string Operacao3Nome { get => _operacao3Nome; set => _operacao3Nome = value; }
        [JsonProperty(PropertyName = "operacao4")]
        public int Operacao4 { get => _operacao4; set => _operacao4 = value; }
        [JsonProperty(PropertyName = "operacao4Nome")]
        public string Operacao4Nome { get => _operacao4Nome; set => _operacao4Nome = value; }
    }
}
