/*
 * Carries three strings, hash, assinatura and CheckSum, each stored and returned unchanged. No
 * hashing or checksum is computed here, so any verification must happen in the code that reads
 * these values.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    public class FilaAtendimentoMITTotem_TO {
        
        private string hashField;
        
        private string assinaturaField;
        
        private string checkSumField;
        
        public FilaAtendimentoMITTotem_TO() {
        }
        
        public string hash {
            get {
                return this.hashField;
            }
            set {
                this.hashField = value;
            }
        }
        
        public string assinatura {
            get {
                return this.assinaturaField;
            }
            set {
                this.assinaturaField = value;
            }
        }
        
        /// <summary>
        /// CheckSum is capitalised while the other two are lower case, and a name-based serializer
        /// keeps that casing.
        /// </summary>
        public string CheckSum {
            get {
                return this.checkSumField;
            }
            set {
                this.checkSumField = value;
            }
        }
    }
}
