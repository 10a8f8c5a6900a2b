/*
 * Wraps a single int idConteudo behind a plain get/set; it reads 0 until assigned.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    public class DataSincronizationTO {
        
        private int idConteudoField;

        public DataSincronizationTO() {
        }
        
        public int idConteudo {
            get {
                return this.idConteudoField;
            }
            set {
                this.idConteudoField = value;
            }
        }
    }
}
