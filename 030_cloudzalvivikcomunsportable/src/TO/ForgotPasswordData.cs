/*
 * Wraps one string obj with a plain get/set; it is null until assigned and kept exactly as given.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    public class ForgotPasswordData {
        
        private string objField;
        
        public ForgotPasswordData() {
        }
        
        public string obj {
            get {
                return this.objField;
            }
            set {
                this.objField = value;
            }
        }
    }
}
