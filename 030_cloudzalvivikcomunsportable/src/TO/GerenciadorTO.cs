/*
 * Holds an int Id, a Descricao, a list of ModulosPesagemTO and an Ativo flag as plain get/set
 * pairs. The JsonProperty attributes make Newtonsoft.Json read and write the first three under
 * lower camel case keys such as "id".
 */
namespace cloud.zalvivik.comuns.portable.TO {
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    public class GerenciadorTO {
        
        private int idField;
        
        private string descricaoField;

        private List<ModulosPesagemTO> modulosPesagemField;
        
        private bool ativoField;

        public GerenciadorTO() {
        }
        
        [JsonProperty(PropertyName = "id")]
        public int Id 
        {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [JsonProperty(PropertyName = "descricao")]
        public string Descricao 
        {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }

        [JsonProperty(PropertyName = "modulosPesagem")]
        public List<ModulosPesagemTO> ModulosPesagem 
        {
            get {
                return this.modulosPesagemField;
            }
            set {
                this.modulosPesagemField = value;
            }
        }
        
        /// <summary>
        /// Ativo has no JsonProperty, so Newtonsoft.Json writes it as "Ativo"; when reading,
        /// Newtonsoft.Json also matches a key that differs only in case.
        /// </summary>
        public bool Ativo 
        {
            get {
                return this.ativoField;
            }
            set {
                this.ativoField = value;
            }
        }

    }
}
