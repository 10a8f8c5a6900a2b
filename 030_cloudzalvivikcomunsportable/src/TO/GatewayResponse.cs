/*
 * Pairs a string code with a list of GatewayError entries. The errors list starts null, so a
 * response without an error list reads null rather than empty, and callers must check for both
 * before iterating.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    using System.Collections.Generic;
    public class GatewayResponse {
        
        private string codeField;
        
        private List<GatewayError> errorsField;

        public GatewayResponse() {
        }
        
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        public List<GatewayError> errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }
}
