/*
 * Holds one displayable item of equipment data (title, state, icon, value and tooltips) for JSON
 * exchange through Newtonsoft.Json. Each property is bound to a fixed lowercase JSON key, so
 * renaming a C# property leaves the wire format unchanged, while editing a PropertyName breaks any
 * peer that expects the old key. It matches DadosVO except that DadosVO also carries a link.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class DadoVO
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
        #endregion

        #region [ Propriedades ]   
        [JsonProperty(PropertyName = "titulo")]       
        public string Titulo { get => _titulo; set => _titulo = value; }

        /// <summary>
        /// Serialized as a number; under default Newtonsoft settings an unset state is written as 0
        /// rather than omitted.
        /// </summary>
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
        #endregion      


    }
}
