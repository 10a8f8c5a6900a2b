/*
 * Adds to BaseNivel4VO a single Link string, mapped by Json.NET to the JSON key "link", the same
 * shape as TituloVO.
 */
using Newtonsoft.Json;
using System;

namespace cloud.zalvivik.Guardian.Shared
{
    public class TagVO : BaseNivel4VO
    {
        private String _link;

        public TagVO()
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
