/*
 * Carries the pieces of a text prompt as JSON: a prefix, the item, font, text color and background
 * color specifications, a description, a suffix and a style code. Each property has an explicit
 * camel-case JsonProperty name, so Newtonsoft.Json reads and writes exactly those keys. Renaming a
 * C# property therefore leaves the JSON format unchanged, while changing an attribute value
 * changes the key.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.TO
{
    public class CartazMITIACopiarPromptTO
    {
        #region Variaveis Locais

        string _PromptPrefix;
        string _ItemEspecificacoes;
        string _FonteEspecificacoes;
        string _ColorEspecificacoes;
        string _BackgroundColorEspecificacoes;
        string _CartazDescricao;
        /// <summary>
        /// The JSON key is spelled "promptSufix", matching the attribute below, and incoming JSON
        /// must use that exact key to fill it.
        /// </summary>
        string _PromptSufix;
        int _CodigoEstiloFenleLor;

        #endregion Variaveis Locais

        #region Contrutores

        #endregion Contrutores

        #region Propriedades

        /// <summary>
        /// The prefix and suffix sit around the specification fields, giving the order in which the
        /// pieces are listed here.
        /// </summary>
        [JsonProperty("promptPrefix")]
        public string PromptPrefix
        {
            get { return _PromptPrefix; }
            set { _PromptPrefix = value; }
        }

        [JsonProperty("itemEspecificacoes")]
        public string ItemEspecificacoes
        {
            get { return _ItemEspecificacoes; }
            set { _ItemEspecificacoes = value; }
        }

        [JsonProperty("fonteEspecificacoes")]
        public string FonteEspecificacoes
        {
            get { return _FonteEspecificacoes; }
            set { _FonteEspecificacoes = value; }
        }

        [JsonProperty("colorEspecificacoes")]
        public string ColorEspecificacoes
        {
            get { return _ColorEspecificacoes; }
            set { _ColorEspecificacoes = value; }
        }

        [JsonProperty("backgroundColorEspecificacoes")]
        public string BackgroundColorEspecificacoes
        {
            get { return _BackgroundColorEspecificacoes; }
            set { _BackgroundColorEspecificacoes = value; }
        }

        [JsonProperty("cartazDescricao")]
        public string CartazDescricao
        {
            get { return _CartazDescricao; }
            set { _CartazDescricao = value; }
        }

        [JsonProperty("promptSufix")]
        public string PromptSufix
        {
            get { return _PromptSufix; }
            set { _PromptSufix = value; }
        }

        /// <summary>
        /// An int, so when the key is missing, deserialization leaves it at 0.
        /// </summary>
        [JsonProperty("codigoEstiloFenleLor")]
        public int CodigoEstiloFenleLor
        {
            get { return _CodigoEstiloFenleLor; }
            set { _CodigoEstiloFenleLor = value; }
        }

        #endregion Propriedades
    }
}
