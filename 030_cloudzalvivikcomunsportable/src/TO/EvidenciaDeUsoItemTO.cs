/*
 * Pairs a string Descricao with an int Quantidade as one Inventario line of EvidenciaDeUsoTO.
 * Neither has checks, so a negative or zero quantity is accepted as given.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    public class EvidenciaDeUsoItemTO {
        
        private string descricaoField;
        
        private int quantidadeField;
        
        public EvidenciaDeUsoItemTO() {
        }
        
        public string Descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        public int Quantidade {
            get {
                return this.quantidadeField;
            }
            set {
                this.quantidadeField = value;
            }
        }
    }
}
