using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Objeto com os módulos de pesagem estabelecidos no sistema.
    /// </summary>
    public class ModulosPesagemTO
    {
        #region Construtor
        /// <summary>
        /// Construtor Padrão.
        /// </summary>

        public ModulosPesagemTO()
        {

        }

        #endregion

        /// <summary>
        /// Fields hold plain values with no checks, so any combination sent by the other side is
        /// kept as received.
        /// </summary>
        int id;
        string descricao;
        /// <summary>
        /// Peso is text, not a number, so the display value keeps its own formatting and units and
        /// is not parsed here.
        /// </summary>
        string peso;
        /// <summary>
        /// Normal, atencao and critico are separate flags. Nothing here keeps them mutually
        /// exclusive, so a reader must not assume only one is true.
        /// </summary>
        bool normal;
        bool atencao;
        bool critico;
        string codigoInterno;
        int codigoMidia;
        string midia;

        /// <summary>
        /// Identificador único do módulo;
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int Id
        {
            get => id;
            set => id = value;
        }

        /// <summary>
        /// Descrição do módulo.
        /// </summary>
        [JsonProperty(PropertyName = "descricao")]
        public string Descricao
        {
            get => descricao;
            set => descricao = value;
        }

        /// <summary>
        /// Peso atual apresentado no display do módulo.
        /// </summary>
        [JsonProperty(PropertyName = "peso")]
        public string Peso
        {
            get => peso;
            set => peso = value;
        }

        /// <summary>
        /// Flag que mostra se o módulo está operando dentro das margens de peso definidas no sistema.
        /// </summary>
        [JsonProperty(PropertyName = "normal")]
        public bool Normal
        {
            get => normal;
            set => normal = value;
        }

        /// <summary>
        /// Flag que mostra se o módulo está operando fora de uma das margens de peso definidas no sistema.
        /// </summary>
        [JsonProperty(PropertyName = "atencao")]
        public bool Atencao
        {
            get => atencao;
            set => atencao = value;
        }

        /// <summary>
        /// Flag que mostra se o módulo está operando fora das margens de peso críticas definidas no sistema.
        /// </summary>
        [JsonProperty(PropertyName = "critico")]
        public bool Critico
        {
            get => critico;
            set => critico = value;
        }

        /// <summary>
        /// Código interno do módulo, definido no IHM Embarcada.
        /// </summary>
        [JsonProperty(PropertyName = "codigoInterno")]
        public string CodigoInterno
        {
            get => codigoInterno;
            set => codigoInterno = value;
        }

        /// <summary>
        /// Código da mídia associada ao módulo.
        /// </summary>
        [JsonProperty(PropertyName = "codigoMidia")]
        public int CodigoMidia
        {
            get => codigoMidia;
            set => codigoMidia = value;
        }

        /// <summary>
        /// Mídia associada ao módulo de pesagem.
        /// </summary>
        [JsonProperty(PropertyName = "midia")]
        public string Midia
        {
            get => midia;
            set => midia = value;
        }

    }

}
