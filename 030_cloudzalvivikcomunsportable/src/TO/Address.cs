/*
 * Holds a postal address as string fields plus two timestamps, each a get/set pair over a private
 * field with no checks, so callers own all validation.
 */
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class Address
    {
        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The lowercase, underscored property names are part of the public surface; renaming one
        /// changes what any name-based binder or serializer sees.
        /// </summary>
        private string _line_1;
        public string line_1
        {
            get { return _line_1; }
            set { _line_1 = value; }
        }
        private string _line_2;
        public string line_2
        {
            get { return _line_2; }
            set { _line_2 = value; }
        }
        /// <summary>
        /// zip_code is a string, so leading zeros and separators survive exactly as given.
        /// </summary>
        private string _zip_code;
        public string zip_code
        {
            get { return _zip_code; }
            set { _zip_code = value; }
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
        private string _status;
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Unset DateTime fields read as DateTime.MinValue, not null; the setters keep the value's
        /// Kind as given, and nothing enforces updated_at being at or after created_at.
        /// </summary>
        private DateTime _created_at;
        public DateTime created_at
        {
            get { return _created_at; }
            set { _created_at = value; }
        }
        private DateTime _updated_at;
        public DateTime updated_at
        {
            get { return _updated_at; }
            set { _updated_at = value; }
        }

    }
}
