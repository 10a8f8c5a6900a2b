/*
 * Wraps a TituloVO and a DadosMotoristaVO for JSON, under the keys tituloCaixa and dados.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class MotoristaVO
    {
        #region [ Atributos ]
        /// <summary>
        /// Both start as new instances, so a fresh object serializes them as nested objects rather
        /// than null.
        /// </summary>
        private TituloVO _titulo = new TituloVO();
        private DadosMotoristaVO _dados = new DadosMotoristaVO();        
        #endregion

        #region [ Propriedades] 
        [JsonProperty(PropertyName = "tituloCaixa")]
        public TituloVO Titulo { get => _titulo; set => _titulo = value; }
        [JsonProperty(PropertyName = "dados")]
        public DadosMotoristaVO Dados { get => _dados; set => _dados = value; }
        #endregion
    }
}
