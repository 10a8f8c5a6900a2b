/*
 * Bundles filter options: a free Texto, an int Tabela, a string list CamposSelecionados and an
 * Ativo flag, all as plain get/set pairs. Texto and CamposSelecionados start null, Tabela starts
 * at 0 and Ativo starts false.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    using System.Collections.Generic;
    
    
    public class FiltrosMonitorFilasTO {
        
        private string textoField;
        
        private int tabelaField;
        
        /// <summary>
        /// The constructor creates no list, so callers reading CamposSelecionados must handle null
        /// as well as an empty list.
        /// </summary>
        private System.Collections.Generic.List<string> camposSelecionadosField;
        
        private bool ativoField;
        
        public FiltrosMonitorFilasTO() {
        }
        
        public string Texto {
            get {
                return this.textoField;
            }
            set {
                this.textoField = value;
            }
        }
        
        public int Tabela {
            get {
                return this.tabelaField;
            }
            set {
                this.tabelaField = value;
            }
        }
        
        public System.Collections.Generic.List<string> CamposSelecionados {
            get {
                return this.camposSelecionadosField;
            }
            set {
                this.camposSelecionadosField = value;
            }
        }
        
        public bool Ativo {
            get {
                return this.ativoField;
            }
            set {
                this.ativoField = value;
            }
        }
    }
}
