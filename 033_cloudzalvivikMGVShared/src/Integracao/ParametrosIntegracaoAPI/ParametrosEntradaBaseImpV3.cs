/*
 * Base for V3 import requests: store, credentials and import number, plus compressed content that
 * JsonIgnore keeps out of System.Text.Json reading and writing.
 */
using System.Text.Json.Serialization;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametrosEntradaBaseImpV3 : ParametrosEntradaBaseComLojaENumeroImp
    {
        public ParametrosEntradaBaseImpV3()
        {
        }

        string ry;
        [JsonIgnore]
        public string conteudoCompactado
        {
            get { return this.ry; }
            set { this.ry = value; }
        }

    }
}
