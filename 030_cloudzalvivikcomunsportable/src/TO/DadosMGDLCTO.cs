/*
 * Pairs an InfoGatewayTO with a DeletarTarefa flag. InfoGateway starts null and the flag starts
 * false, so an untouched instance carries no gateway data until both are set.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    public class DadosMGDLCTO {
        
        private InfoGatewayTO infoGatewayField;
        
        private bool deletarTarefaField;
        
        public DadosMGDLCTO() {
        }
        
        public InfoGatewayTO InfoGateway {
            get {
                return this.infoGatewayField;
            }
            set {
                this.infoGatewayField = value;
            }
        }
        
        public bool DeletarTarefa {
            get {
                return this.deletarTarefaField;
            }
            set {
                this.deletarTarefaField = value;
            }
        }
    }
}
