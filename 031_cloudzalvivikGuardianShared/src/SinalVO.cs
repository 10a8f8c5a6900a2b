/*
 * Adds a link and an integer EstadoSemaforo value to whatever BaseNivel4VO carries, for JSON
 * exchange through Json.NET.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared
{
    public class SinalVO : BaseNivel4VO
    {
        private string mLink;
        private int mEstadoSemaforo;

        public SinalVO()
        {
        }

        [JsonProperty(PropertyName = "link")]
        public string Link
        {
            get
            {
                return mLink;
            }
            set
            {
                mLink = value;
            }
        }

        /// <summary>
        /// Without a JsonProperty attribute this is serialized under its own name, EstadoSemaforo,
        /// unlike Link's lowercase key.
        /// </summary>
        public int EstadoSemaforo
        {
            get
            {
                return mEstadoSemaforo;
            }
            set
            {
                mEstadoSemaforo = value;
            }
        }
    }
}
