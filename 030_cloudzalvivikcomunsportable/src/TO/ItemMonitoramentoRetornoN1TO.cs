/*
 * Declares a parent and child pair of Json.NET data objects, both built on
 * ItemMonitoramentoBaseTO. ItemMonitoramentoRetornoN1TO carries one string setting plus a dados
 * list of ItemMonitoramentoRetornoN1FilhoTO entries, each a flat record of strings and a
 * connection alert flag.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoRetornoN1FilhoTO : ItemMonitoramentoBaseTO
    {
        private string endereco;
        private string situacao;
        /// <summary>
        /// Sequence numbers are kept as strings, so they are copied through as text and never
        /// parsed or compared numerically here.
        /// </summary>
        private string sequencialDispositivo;
        private string sequencialCidade;
        private string ambiente;
        private string sequencialOrganizacao;
        private string sequencialAssinatura;
        private string descricao;
        private string cep;
        /// <summary>
        /// Coordinates are also strings. Any parsing to numbers is left to the consumer, and a
        /// malformed value passes through unchanged.
        /// </summary>
        private string latitude;
        private string longitude;
        /// <summary>
        /// Defaults to false when the payload omits possuiAlertaConexao.
        /// </summary>
        private bool possuiAlertaConexao;

        public ItemMonitoramentoRetornoN1FilhoTO() { }

        [JsonProperty(PropertyName = "endereco")]
        public string Endereco { get { return endereco; } set { endereco = value; } }

        [JsonProperty(PropertyName = "situacao")]
        public string Situacao { get { return situacao; } set { situacao = value; } }

        [JsonProperty(PropertyName = "sequencialDispositivo")]
        public string SequencialDispositivo { get { return sequencialDispositivo; } set { sequencialDispositivo = value; } }

        [JsonProperty(PropertyName = "sequencialCidade")]
        public string SequencialCidade { get { return sequencialCidade; } set { sequencialCidade = value; } }

        [JsonProperty(PropertyName = "ambiente")]
        public string Ambiente { get { return ambiente; } set { ambiente = value; } }

        [JsonProperty(PropertyName = "sequencialOrganizacao")]
        public string SequencialOrganizacao { get { return sequencialOrganizacao; } set { sequencialOrganizacao = value; } }

        [JsonProperty(PropertyName = "sequencialAssinatura")]
        public string SequencialAssinatura { get { return sequencialAssinatura; } set { sequencialAssinatura = value; } }

        [JsonProperty(PropertyName = "descricao")]
        public string Descricao { get { return descricao; } set { descricao = value; } }

        [JsonProperty(PropertyName = "cep")]
        public string CEP { get { return cep; } set { cep = value; } }

        [JsonProperty(PropertyName = "latitude")]
        public string Latitude { get { return latitude; } set { latitude = value; } }

        [JsonProperty(PropertyName = "longitude")]
        public string Longitude { get { return longitude; } set { longitude = value; } }

        [JsonProperty(PropertyName = "possuiAlertaConexao")]
        public bool PossuiAlertaConexao { get { return possuiAlertaConexao; } set { possuiAlertaConexao = value; } }
    }

    public class ItemMonitoramentoRetornoN1TO : ItemMonitoramentoBaseTO
    {
        /// <summary>
        /// Held as a plain string and serialized with the rest of the object, so every JSON form of
        /// this item includes it.
        /// </summary>
        private string chaveInscricaoMapaAzure;

        /// <summary>
        /// Starts as an empty list, so Dados is not null after construction. With Json.NET's
        /// default object creation handling, an incoming dados array is added into this existing
        /// list. Assigning null through the setter still leaves it null.
        /// </summary>
        private List<ItemMonitoramentoRetornoN1FilhoTO> dados = new List<ItemMonitoramentoRetornoN1FilhoTO>();

        public ItemMonitoramentoRetornoN1TO() { }

        [JsonProperty(PropertyName = "chaveInscricaoMapaAzure")]
        public string ChaveInscricaoMapaAzure { get { return chaveInscricaoMapaAzure; } set { chaveInscricaoMapaAzure = value; } }

        [JsonProperty(PropertyName = "dados")]
        public List<ItemMonitoramentoRetornoN1FilhoTO> Dados { get { return dados; } set { dados = value; } }
    }
}
