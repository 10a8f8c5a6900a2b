/*
 * Holds one transaction record as plain get/set properties over private fields, with no logic,
 * defaults or validation of its own. Scalar results sit beside four nested objects: card,
 * gateway_response, antifraud_response and metadata. Each of these stays null until assigned. The
 * lowercase snake_case property names carry no serialization attributes, so a name-based
 * serializer such as Newtonsoft.Json reads and writes them under these names as written.
 */
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class LastTransaction
    {
        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _transaction_type;
        public string transaction_type
        {
            get { return _transaction_type; }
            set { _transaction_type = value; }
        }

        private string _gateway_id;
        public string gateway_id
        {
            get { return _gateway_id; }
            set { _gateway_id = value; }
        }

        /// <summary>
        /// Being an int, amount holds whole numbers only. An unset amount reads as 0, which looks
        /// the same as a real zero amount.
        /// </summary>
        private int _amount;
        public int amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        private string _status;
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// success and status are stored independently, and nothing here keeps them consistent with
        /// each other. success defaults to false when never set.
        /// </summary>
        private bool _success;
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }

        /// <summary>
        /// installments is a plain int, so a record that never sets it reports 0 installments
        /// rather than "unknown".
        /// </summary>
        private int _installments;
        public int installments
        {
            get { return _installments; }
            set { _installments = value; }
        }

        private string _statement_descriptor;
        public string statement_descriptor
        {
            get { return _statement_descriptor; }
            set { _statement_descriptor = value; }
        }

        private string _acquirer_name;
        public string acquirer_name
        {
            get { return _acquirer_name; }
            set { _acquirer_name = value; }
        }

        private string _acquirer_tid;
        public string acquirer_tid
        {
            get { return _acquirer_tid; }
            set { _acquirer_tid = value; }
        }

        private string _acquirer_nsu;
        public string acquirer_nsu
        {
            get { return _acquirer_nsu; }
            set { _acquirer_nsu = value; }
        }

        private string _acquirer_auth_code;
        public string acquirer_auth_code
        {
            get { return _acquirer_auth_code; }
            set { _acquirer_auth_code = value; }
        }

        private string _acquirer_message;
        public string acquirer_message
        {
            get { return _acquirer_message; }
            set { _acquirer_message = value; }
        }

        private string _acquirer_return_code;
        public string acquirer_return_code
        {
            get { return _acquirer_return_code; }
            set { _acquirer_return_code = value; }
        }

        private string _operation_type;
        public string operation_type
        {
            get { return _operation_type; }
            set { _operation_type = value; }
        }

        private Card _card;
        public Card card
        {
            get { return _card; }
            set { _card = value; }
        }

        private string _payment_type;
        public string payment_type
        {
            get { return _payment_type; }
            set { _payment_type = value; }
        }

        /// <summary>
        /// created_at and updated_at are non-nullable DateTime. When never assigned they read
        /// DateTime.MinValue, not null, so code checking for a missing timestamp has to compare
        /// against that value.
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
        /// gateway_response and antifraud_response are plain references with no default instance.
        /// Readers must null-check them before touching their members.
        /// </summary>
        private GatewayResponse _gateway_response;
        public GatewayResponse gateway_response
        {
            get { return _gateway_response; }
            set { _gateway_response = value; }
        }

        private AntifraudResponse _antifraud_response;
        public AntifraudResponse antifraud_response
        {
            get { return _antifraud_response; }
            set { _antifraud_response = value; }
        }

        /// <summary>
        /// metadata holds a Metadata, whose only value is idAssinatura. It is null unless assigned,
        /// so metadata.idAssinatura throws NullReferenceException on a record without it.
        /// </summary>
        private Metadata _metadata;
        public Metadata metadata
        {
            get { return _metadata; }
            set { _metadata = value; }
        }


    }
}
