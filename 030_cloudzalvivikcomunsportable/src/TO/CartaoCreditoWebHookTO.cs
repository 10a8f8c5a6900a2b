/*
 * Holds one webhook notification: an id, an account, an event type, a creation time and a data
 * payload. Each is a lowercase property over its own private field, named to match the JSON keys.
 */
using Newtonsoft.Json;
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class CartaoCreditoWebHookTO
    {
        private string _id;
        private Account _account;
        private string _type;
        private DateTime _created_at;
        private Data _data;

        public CartaoCreditoWebHookTO()
        {


            
        }
        public string id
        { get { return _id; } set { _id = value; } }
        public Account account
        { get { return _account; } set { _account = value; } }

        public string type
        { get { return _type; } set { _type = value; } }

        /// <summary>
        /// Because created_at is a non-nullable DateTime, a missing key leaves it at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime created_at
        { get { return _created_at; } set { _created_at = value; } }

        public Data data
        { get { return _data; } set { _data = value; } }
    }
}
