using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    /// <summary>
    /// Panel item with the same JSON shape as DadoVO plus "link". A change to the shared keys
    /// should be made in both classes.
    /// </summary>
    public class DadosVO
    {
        #region [ Atributos ] 
        /// <summary>
        /// Descrição genérica 
        /// </summary>
        private string _titulo;

        /// <summary>
        /// Estado do equipamento/periférico
        /// </summary>
        private int _estadoPeriferico;
        /// <summary>
        /// Url do ícone
        /// </summary>
        private string _iconeUrl;

        /// <summary>
        /// Descricção do equipamento/periférico
        /// </summary>
        private string _iconeTooltip;

        /// <summary>
        /// Valor equipamento/periférico
        /// </summary>
        private string _valor;

        /// <summary>
        /// Descrição do equipamento/periférico
        /// </summary>
        private string _tooltip;

        /// <summary>
        /// Path da rota da página web do item dos dados 
        /// </summary>
        private string _link;
        #endregion

        #region [ Propriedades ]   
        [JsonProperty(PropertyName = "titulo")]
        public string Titulo { get => _titulo; set => _titulo = value; }

        [JsonProperty(PropertyName = "estadoPeriferico")]
        public int EstadoPeriferico { get => _estadoPeriferico; set => _estadoPeriferico = value; }

        [JsonProperty(PropertyName = "iconeUrl")]
        public string IconeUrl { get => _iconeUrl; set => _iconeUrl = value; }

        [JsonProperty(PropertyName = "iconeTooltip")]
        public string IconeTooltip { get => _iconeTooltip; set => _iconeTooltip = value; }

        [JsonProperty(PropertyName = "valor")]
        public string Valor { get => _valor; set => _valor = value; }

        [JsonProperty(PropertyName = "tooltip")]
        public string Tooltip { get => _tooltip; set => _tooltip = value; }

        /// <summary>
        /// Null link values are still written as "link": null unless the serializer settings ignore
        /// nulls.
        /// </summary>
        [JsonProperty(PropertyName = "link")]
        public string Link { get => _link; set => _link = value; }
        #endregion


    }
}
