/*
 * Holds a card record of strings, expiry integers, two timestamps and a nested BillingAddress,
 * each behind a plain get/set over a private field with no validation.
 */
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class Card
    {
        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The digit fields are strings, so leading zeros are kept; only these partial digits, not
        /// a full card number, appear among the fields.
        /// </summary>
        private string _first_six_digits;
        public string first_six_digits
        {
            get { return _first_six_digits; }
            set { _first_six_digits = value; }
        }

        private string _last_four_digits;
        public string last_four_digits
        {
            get { return _last_four_digits; }
            set { _last_four_digits = value; }
        }

        private string _brand;
        public string brand
        {
            get { return _brand; }
            set { _brand = value; }
        }

        private string _holder_name;
        public string holder_name
        {
            get { return _holder_name; }
            set { _holder_name = value; }
        }

        /// <summary>
        /// exp_month and exp_year accept any int, so 0, 13 or a two-digit year are all stored as
        /// given; both read 0 until set.
        /// </summary>
        private int _exp_month;
        public int exp_month
        {
            get { return _exp_month; }
            set { _exp_month = value; }
        }

        private int _exp_year;
        public int exp_year
        {
            get { return _exp_year; }
            set { _exp_year = value; }
        }
        private string _status;
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _type;
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Unset timestamps read as DateTime.MinValue rather than null.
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
        /// <summary>
        /// The setter stores the reference it receives, so the Card and the caller share one
        /// BillingAddress and changes through either are seen by both; it is null until assigned.
        /// </summary>
        private BillingAddress _billing_address;
        public BillingAddress billing_address
        {
            get { return _billing_address; }
            set { _billing_address = value; }
        }

    }
}
