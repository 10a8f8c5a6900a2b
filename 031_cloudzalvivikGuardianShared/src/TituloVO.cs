/*
 * Extends BaseNivel4VO with one Link string that Json.NET reads and writes under the lowercase
 * JSON name "link".
 */
using Newtonsoft.Json;
using System;

namespace cloud.zalvivik.Guardian.Shared
{
    public class TituloVO : BaseNivel4VO
    {
        private String _link;
        public TituloVO()
        {
        }

        [JsonProperty(PropertyName = "link")]
        public String Link
        {
            get { return _link; }
            set { _link = value; }
        }
    }
}
