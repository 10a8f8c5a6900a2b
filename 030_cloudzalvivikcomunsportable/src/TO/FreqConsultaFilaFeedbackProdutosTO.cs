/*
 * Pairs two ints, produto and freq, each a plain get/set. Both read 0 until set, and neither is
 * range-checked, so zero or negative values are stored as given.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    public class FreqConsultaFilaFeedbackProdutosTO {
        
        private int produtoField;
        
        private int freqField;
        
        public FreqConsultaFilaFeedbackProdutosTO() {
        }
        
        public int produto {
            get {
                return this.produtoField;
            }
            set {
                this.produtoField = value;
            }
        }
        
        public int freq {
            get {
                return this.freqField;
            }
            set {
                this.freqField = value;
            }
        }
    }
}
