/*
 * Driver name, CPF and photo for JSON exchange, with each property bound to a fixed JSON key.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class DadosMotoristaVO
    {
        #region [ Atributos ] 
        private string _nome;
        private string _cpf;
        private string _foto;
        #endregion

        #region [ Propriedades ]
        [JsonProperty(PropertyName = "nome")]
        public string Nome { get => _nome; set => _nome = value; }
        [JsonProperty(PropertyName = "cpf")]
        public string CPF { get => _cpf; set => _cpf = value; }
        /// <summary>
        /// The key is foto_motorista, not foto, so JSON that uses the property name would leave
        /// Foto null.
        /// </summary>
        [JsonProperty(PropertyName = "foto_motorista")]
        public string Foto { get => _foto; set => _foto = value; }
        #endregion
    }
}
