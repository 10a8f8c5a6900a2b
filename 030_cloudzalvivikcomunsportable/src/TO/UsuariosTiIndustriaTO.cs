/*
 * Industry IT user transfer object for JSON. The JsonProperty names set the JSON keys, and the
 * name and password getters never return null.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class UsuariosTiIndustriaTO
    {
        private int sequencialNoBanco;
        private int codOperador;
        private string nome;
        private string senha;
        #region 构造方法
        public UsuariosTiIndustriaTO() { }
        #endregion
        [JsonProperty (PropertyName ="sequencialNoBanco")]
        public int SequencialNoBanco { get => sequencialNoBanco; set => sequencialNoBanco = value; }
        /// <summary>
        /// Newtonsoft.Json reads and writes CodOperador under the key codop.
        /// </summary>
        [JsonProperty(PropertyName = "codop")]
        public int CodOperador { get => codOperador; set => codOperador = value; }
        [JsonProperty(PropertyName = "operador")]
        public string Nome { get => nome ?? string.Empty; set => nome = value; }
        [JsonProperty(PropertyName = "senha")]
        public string Senha { get => senha ?? string.Empty; set => senha = value; }
    }
}
