/*
 * Holds the settings of one label-consumption monitoring panel for a scale: subscription, store
 * and scale ids, refresh interval, analysis period, div name, texts, a reference roll size and a
 * grouping flag. Field initializers set the refresh interval to 30, the reference roll size to
 * 22000 and grouping to true. When Newtonsoft.Json fills a new instance, these values stay in
 * place for any key the JSON lacks.
 */
using Newtonsoft.Json;
using cloud.zalvivik.comuns.portable.Enums;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoConsumoEtiquetasBalancaTO
    {
        #region Atributos

        int _id;
        int _assinaturaId;
        int _loja;
        int _balanca;
        int _intervaloAtualizacao = 30;
        EnumPeriodoAnalise _periodoAnalise;
        string _nomeDiv;
        string _descricao;
        string _nomeAssinatura;
        string _nomeLoja;
        bool _exibeDadosLoja;
        int _tamanhoReferenciaRoloEtiqueta = 22000;
        bool _agrupaPorTamanhoDeEtiqueta = true;
        string _tamanhoReferenciaRoloEtiquetaString;

        #endregion

        #region Construtores

        public ItemMonitoramentoConsumoEtiquetasBalancaTO() { }

        #endregion

        #region Propriedades

        [JsonProperty(PropertyName = "id")]
        public int Id { get { return _id; } set { _id = value; } }

        [JsonProperty("assinaturaId")]
        public int AssinaturaId { get { return _assinaturaId; } set { _assinaturaId = value; } }

        /// <summary>
        /// The JSON key differs from the property name here and below: Loja is "lojaId", Balanca is
        /// "balancaId", TamanhoReferenciaRoloEtiqueta is "tamanhoRefRoloEtiqueta" and
        /// AgrupaPorTamanhoDeEtiqueta is "agrupaPorTamanhoDaEtiqueta", so client code must use the
        /// JSON spelling.
        /// </summary>
        [JsonProperty("lojaId")]
        public int Loja { get { return _loja; } set { _loja = value; } }

        [JsonProperty("balancaId")]
        public int Balanca { get { return _balanca; } set { _balanca = value; } }

        [JsonProperty("intervaloAtualizacao")]
        public int IntervaloAtualizacao { get { return _intervaloAtualizacao; } set { _intervaloAtualizacao = value; } }

        /// <summary>
        /// PeriodoAnalise defaults to the zero value of EnumPeriodoAnalise when the JSON omits it.
        /// </summary>
        [JsonProperty("periodoAnalise")]
        public EnumPeriodoAnalise PeriodoAnalise { get { return _periodoAnalise; } set { _periodoAnalise = value; } }

        [JsonProperty(PropertyName = "nomeDiv")]
        public string NomeDiv { get { return _nomeDiv; } set { _nomeDiv = value; } }

        /// <summary>
        /// Descrição a ser mostrada no alto da página de monitoramento
        /// </summary>
        [JsonProperty(PropertyName = "descricao")]
        public string Descricao { get { return _descricao; } set { _descricao = value; } }

        [JsonProperty(PropertyName = "nomeAssinatura")]
        public string NomeAssinatura { get { return _nomeAssinatura; } set { _nomeAssinatura = value; } }

        [JsonProperty(PropertyName = "nomeLoja")]
        public string NomeLoja { get { return _nomeLoja; } set { _nomeLoja = value; } }

        [JsonProperty(PropertyName = "exibeDadosLoja")]
        public bool ExibeDadosLoja { get { return _exibeDadosLoja; } set { _exibeDadosLoja = value; } }

        [JsonProperty(PropertyName = "tamanhoRefRoloEtiqueta")]
        public int TamanhoReferenciaRoloEtiqueta { get { return _tamanhoReferenciaRoloEtiqueta; } set { _tamanhoReferenciaRoloEtiqueta = value; } }

        [JsonProperty(PropertyName = "agrupaPorTamanhoDaEtiqueta")]
        public bool AgrupaPorTamanhoDeEtiqueta { get { return _agrupaPorTamanhoDeEtiqueta; } set { _agrupaPorTamanhoDeEtiqueta = value; } }


        /// <summary>
        /// JsonIgnore keeps this text out of both serialization and deserialization. It is not
        /// derived from TamanhoReferenciaRoloEtiqueta, so it holds only what code assigns to it
        /// directly.
        /// </summary>
        [JsonIgnore]
        public string TamanhoReferenciaRoloEtiquetaString { get { return _tamanhoReferenciaRoloEtiquetaString; } set { _tamanhoReferenciaRoloEtiquetaString = value; } }

        #endregion
    }
}
