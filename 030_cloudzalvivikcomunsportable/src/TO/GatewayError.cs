/*
 * Holds a single message string, which is null until set; a name-based serializer reads and writes
 * it under the lower-case name message.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    public class GatewayError {
        
        private string messageField;
        
        public GatewayError() {
        }
        
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
}
