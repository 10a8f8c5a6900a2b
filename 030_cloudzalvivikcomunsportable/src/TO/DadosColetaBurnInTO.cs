/*
 * Holds one collection record: two long identifiers, a DateTime and a list of CelulaColetaBurnInTO
 * entries, each exposed through a plain get/set pair with no checks. The parameterless constructor
 * sets nothing, so the ids read 0, Data reads DateTime.MinValue and Celulas reads null until a
 * caller assigns them.
 */
namespace cloud.zalvivik.comuns.portable.TO {

    using System;
    using System.Collections.Generic;
    
    
    public class DadosColetaBurnInTO {
        
        private long idTesteBurnInField;
        
        private long idAnaliseField;
        
        private System.DateTime dataField;
        
        private System.Collections.Generic.List<CelulaColetaBurnInTO> celulasField;
        
        public DadosColetaBurnInTO() {
        }
        
        public long IdTesteBurnIn {
            get {
                return this.idTesteBurnInField;
            }
            set {
                this.idTesteBurnInField = value;
            }
        }
        
        public long IdAnalise {
            get {
                return this.idAnaliseField;
            }
            set {
                this.idAnaliseField = value;
            }
        }
        
        public System.DateTime Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <summary>
        /// The getter hands back the stored list itself, so items added through it change this
        /// object's state directly.
        /// </summary>
        public System.Collections.Generic.List<CelulaColetaBurnInTO> Celulas {
            get {
                return this.celulasField;
            }
            set {
                this.celulasField = value;
            }
        }
    }
}
