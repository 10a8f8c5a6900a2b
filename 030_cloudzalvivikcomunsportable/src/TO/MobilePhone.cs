/*
 * Stores a phone number split into country code, area code and number. All three are strings, so
 * leading zeros and any formatting survive. The names are snake_case with no attributes, as in
 * LastTransaction.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class MobilePhone
    {
        private string _country_code;
        public string country_code
        {
            get { return _country_code; }
            set { _country_code = value; }
        }

        private string _number;
        public string number
        {
            get { return _number; }
            set { _number = value; }
        }

        private string _area_code;
        public string area_code
        {
            get { return _area_code; }
            set { _area_code = value; }
        }
    }
}
