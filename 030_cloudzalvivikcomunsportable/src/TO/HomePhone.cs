/*
 * Holds a phone number split into country_code, area_code and number. All three are strings, so
 * leading zeros and a "+" sign survive as written. Each is a plain get/set, null until set, and no
 * digit or length check is applied.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    public class HomePhone {
        
        private string country_codeField;
        
        private string numberField;
        
        private string area_codeField;
        
        public HomePhone() {
        }
        
        public string country_code {
            get {
                return this.country_codeField;
            }
            set {
                this.country_codeField = value;
            }
        }
        
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string area_code {
            get {
                return this.area_codeField;
            }
            set {
                this.area_codeField = value;
            }
        }
    }
}
