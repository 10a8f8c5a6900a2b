using cloud.zalvivik.comuns.portable.Enums;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// DTO com dados da configuração de proxy customizado
    /// </summary>
    public class ProxySettingsTO
    {
        /// <summary>
        /// Only the first five values go into JSON. TipoAutenticacaoHttp and PathBundleCA are
        /// marked JsonIgnore, so they are lost on a serialise and deserialise round trip and must
        /// be set locally.
        /// </summary>
        private bool ativo;
        private string host;
        /// <summary>
        /// Porta is text, so it must be parsed before use as a numeric port, and an empty or
        /// non-numeric value is not rejected here.
        /// </summary>
        private string porta;
        private string usuario;
        /// <summary>
        /// Senha is serialised as a plain string together with the other proxy fields.
        /// </summary>
        private string senha;
        /// <summary>
        /// The enum defaults to its zero member when the object is built or deserialised, because
        /// JSON never fills it.
        /// </summary>
        private EnumTipoAutenticacaoHttp tipoAutenticacaoHttp;
        private string pathBundleCA;


        /// <summary>
        /// Construtor para inicializações
        /// </summary>
        public ProxySettingsTO()
        {

        }

        /// <summary>
        /// Flag que informa se o proxy customizado está ativo.
        /// </summary>
        [JsonProperty("ativo")]
        public bool Ativo
        {
            get => ativo;
            set => ativo = value;
        }

        /// <summary>
        /// Host do proxy
        /// </summary>
        [JsonProperty("host")]
        public string Host
        {
            get => host;
            set => host = value;
        }

        /// <summary>
        /// Porta do proxy
        /// </summary>
        [JsonProperty("porta")]
        public string Porta
        {
            get => porta;
            set => porta = value;
        }

        /// <summary>
        /// Usuário do proxy
        /// </summary>
        [JsonProperty("usuario")]
        public string Usuario
        {
            get => usuario;
            set => usuario = value;
        }

        /// <summary>
        /// Senha do proxy
        /// </summary>
        [JsonProperty("senha")]
        public string Senha
        {
            get => senha;
            set => senha = value;
        }

        /// <summary>
        /// Dados de autenticação para o Http
        /// </summary>
        [JsonIgnore]
        public EnumTipoAutenticacaoHttp TipoAutenticacaoHttp
        {
            get => tipoAutenticacaoHttp;
            set => tipoAutenticacaoHttp = value;
        }
        /// <summary>
        /// Caminho para o bundle de certificado com CA's válidas. 
        /// </summary>
        [JsonIgnore]
        public string PathBundleCA
        {
            get => pathBundleCA;
            set => pathBundleCA = value;
        }
    }
}
