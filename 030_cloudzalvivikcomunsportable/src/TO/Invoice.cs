/*
 * Holds one invoice as plain values. No JsonProperty attribute renames them, so under default
 * naming the lowercase and snake_case property names are used as-is as JSON names.
 */
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class Invoice
    {
        private string _id;
        private string _code;
        private string _url;
        private int _amount;
        private string _status;
        private string _payment_method;
        /// <summary>
        /// due_at and created_at are non-nullable DateTime, so a missing value stays
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _due_at;
        private DateTime _created_at;
        private string _subscriptionId;
        private Metadata _metadata;


        public Invoice() { }
        
        public string id { get { return _id; } set { _id = value; } }
        public string code { get { return _code; } set { _code = value; } }
        public string url { get { return _url; } set { _url = value; } }
        public int amount { get { return _amount; } set { _amount = value; } }
        public string status { get { return _status; } set { _status = value; } }
        public string payment_method { get { return _payment_method; } set { _payment_method = value; } }
        public DateTime due_at { get { return _due_at; } set { _due_at = value; } }
        public DateTime created_at { get { return _created_at; } set { _created_at = value; } }
        public string subscriptionId { get { return _subscriptionId; } set { _subscriptionId = value; } }
        /// <summary>
        /// metadata is a reference and stays null until assigned.
        /// </summary>
        public Metadata metadata { get { return _metadata; } set { _metadata = value; } }
    }
}
