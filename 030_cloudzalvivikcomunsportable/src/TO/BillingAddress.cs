/*
 * Holds a billing address as eight string properties over private fields with no validation, so
 * every field stays null until set.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class BillingAddress
    {
        private string _street;
        public string street
        {
            get { return _street; }
            set { _street = value; }
        }
        /// <summary>
        /// number is a string, so values with letters or leading zeros are kept exactly as given.
        /// </summary>
        private string _number;
        public string number
        {
            get { return _number; }
            set { _number = value; }
        }
        private string _zip_code;
        public string zip_code
        {
            get { return _zip_code; }
            set { _zip_code = value; }
        }
        private string _neighborhood;
        public string neighborhood
        {
            get { return _neighborhood; }
            set { _neighborhood = value; }
        }
        private string _city;
        public string city
        {
            get { return _city; }
            set { _city = value; }
        }
        private string _state;
        public string state
        {
            get { return _state; }
            set { _state = value; }
        }
        private string _country;
        public string country
        {
            get { return _country; }
            set { _country = value; }
        }
        /// <summary>
        /// line_1 is stored apart from street and number; nothing here builds it from them or keeps
        /// it in step, so a caller setting one must set the others itself.
        /// </summary>
        private string _line_1;
        public string line_1
        {
            get { return _line_1; }
            set { _line_1 = value; }
        }

    }
}
