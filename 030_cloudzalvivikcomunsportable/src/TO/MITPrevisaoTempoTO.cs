/*
 * Binds three location values to JSON through Newtonsoft.Json attributes. The property UF is read
 * from and written to the key Estado, not UF.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class MITPrevisaoTempoTO
    {
        private string _cidade;
        [JsonProperty(PropertyName = "Cidade")]
        public string Cidade
        {
            get { return _cidade; }
            set { _cidade = value; }
        }

        private string _uf;
        [JsonProperty(PropertyName = "Estado")]
        public string UF
        {
            get { return _uf; }
            set { _uf = value; }
        }

        /// <summary>
        /// Being an int, CodCPTEC is left at 0 when its key is absent.
        /// </summary>
        private int _codCPTEC;
        [JsonProperty(PropertyName = "CodCPTEC")]
        public int CodCPTEC
        {
            get { return _codCPTEC; }
            set { _codCPTEC = value; }
        }
    }
}
