/*
 * Pairs an id with an image encoded as Base64 text. The image's JSON key is "imagemBase64", not
 * the property name Base64Image.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.TO
{
    public class CartazMITIASalvarImagemExemploTO
    {
        #region Variaveis Locais

        string _Base64Image;
        int _Id;

        #endregion Variaveis Locais

        #region Contrutores

        #endregion Contrutores

        #region Propriedades

        [JsonProperty("imagemBase64")]
        public string Base64Image
        {
            get { return _Base64Image; }
            set { _Base64Image = value; }
        }

        [JsonProperty("id")]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        #endregion Propriedades
    }
}
