/*
 * Identifies a part by an optional long IdPeca and the string CodigoSAP, both plain get/set pairs.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    using System;
    
    
    public class DadosPecaTO {
        
        /// <summary>
        /// Because this field is nullable, null marks an id that was never given, which is distinct
        /// from 0.
        /// </summary>
        private System.Nullable<long> idPecaField;
        
        private string codigoSAPField;
        
        public DadosPecaTO() {
        }
        
        public System.Nullable<long> IdPeca {
            get {
                return this.idPecaField;
            }
            set {
                this.idPecaField = value;
            }
        }
        
        public string CodigoSAP {
            get {
                return this.codigoSAPField;
            }
            set {
                this.codigoSAPField = value;
            }
        }
    }
}
