/*
 * Holds a record with snake_case member names: id and code as strings, amount and paid_amount as
 * ints, status, currency and payment_method as strings, four DateTimes, and nested Invoice,
 * Customer, LastTransaction and Metadata objects. The property names match snake_case keys
 * literally, so a name-based JSON mapping fills them without attributes. The Customer member
 * refers to the type declared inside CartaoCreditoTO. All members start at their defaults: null
 * references, 0 ints and DateTime.MinValue.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    using System;
    using Customer = CartaoCreditoTO.Customer;
    public class Data {
        
        private string idField;
        
        private string codeField;
        
        /// <summary>
        /// amount and paid_amount are ints, so fractional amounts cannot be represented, and the
        /// largest value either can hold is 2,147,483,647.
        /// </summary>
        private int amountField;
        
        private int paid_amountField;
        
        private string statusField;
        
        private string currencyField;
        
        private string payment_methodField;
        
        /// <summary>
        /// All four DateTimes are non-nullable, so a time that was never set reads as
        /// DateTime.MinValue rather than null; callers must compare against that value to tell "not
        /// set" from a real time.
        /// </summary>
        private System.DateTime due_atField;
        
        private System.DateTime paid_atField;
        
        private System.DateTime created_atField;
        
        private System.DateTime updated_atField;
        
        /// <summary>
        /// The nested objects start null and are stored by reference, so dereferencing invoice,
        /// customer, last_transaction or metadata without a null check throws
        /// NullReferenceException when they were never assigned.
        /// </summary>
        private Invoice invoiceField;
        
        private Customer customerField;
        
        private LastTransaction last_transactionField;
        
        private Metadata metadataField;
        
        private string recurrence_cycleField;
        
        public Data() {
        }
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public int amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public int paid_amount {
            get {
                return this.paid_amountField;
            }
            set {
                this.paid_amountField = value;
            }
        }
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public string payment_method {
            get {
                return this.payment_methodField;
            }
            set {
                this.payment_methodField = value;
            }
        }
        
        public System.DateTime due_at {
            get {
                return this.due_atField;
            }
            set {
                this.due_atField = value;
            }
        }
        
        public System.DateTime paid_at {
            get {
                return this.paid_atField;
            }
            set {
                this.paid_atField = value;
            }
        }
        
        public System.DateTime created_at {
            get {
                return this.created_atField;
            }
            set {
                this.created_atField = value;
            }
        }
        
        public System.DateTime updated_at {
            get {
                return this.updated_atField;
            }
            set {
                this.updated_atField = value;
            }
        }
        
        public Invoice invoice {
            get {
                return this.invoiceField;
            }
            set {
                this.invoiceField = value;
            }
        }
        
        public Customer customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        public LastTransaction last_transaction {
            get {
                return this.last_transactionField;
            }
            set {
                this.last_transactionField = value;
            }
        }
        
        public Metadata metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
        
        public string recurrence_cycle {
            get {
                return this.recurrence_cycleField;
            }
            set {
                this.recurrence_cycleField = value;
            }
        }
    }
}
