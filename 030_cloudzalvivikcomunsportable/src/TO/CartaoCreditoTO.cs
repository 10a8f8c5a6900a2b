/*
 * Plain data holders for a card payment exchange, nested inside CartaoCreditoTO so callers refer
 * to them as CartaoCreditoTO.Card, CartaoCreditoTO.Subscription and so on. Most property names
 * follow the snake_case keys of the JSON that Newtonsoft.Json reads and writes, and the nesting
 * mirrors that JSON. Subscription holds a Customer, a Card, a CurrentCycle, lists of Discount,
 * Increment and Item, and a Metadata, while Charge holds a Customer. No class has logic, so every
 * value comes from the caller or the serializer.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class CartaoCreditoTO
    {


        /// <summary>
        /// The empty constructors leave every reference property null, every number 0 and every
        /// bool false until a caller or the deserializer fills them.
        /// </summary>
        public CartaoCreditoTO()
        {



        }

        public class BillingAddress
        {
            public BillingAddress()
            {
            }

            public string line_1 { get; set; }
            public string line_2 { get; set; }
            /// <summary>
            /// JsonIgnore makes Newtonsoft skip number and neighborhood in both directions. Values
            /// set in code are not written to the JSON, and incoming keys with these names are not
            /// read, so both stay in memory only.
            /// </summary>
            [JsonIgnore]
            public string number { get; set; }
            [JsonIgnore]
            public string neighborhood { get; set; }
            public string zip_code { get; set; }
            public string city { get; set; }
            public string state { get; set; }
            public string country { get; set; }
        }

        public class Card
        {
            public Card()
            {
            }

            public string Id { get; set; }
            public string ExpirationDate { get; set; }
            public BillingAddress billing_address { get; set; }
            public string holder_name { get; set; }
            public string number { get; set; }
            public int exp_month { get; set; }
            public int exp_year { get; set; }
            public string cvv { get; set; }
            public string first_six_digits { get; set; }
            public string last_four_digits { get; set; }
            public string brand { get; set; }
            public string status { get; set; }
            /// <summary>
            /// Sucesso, Message and errors sit beside the payload fields on Card, Charge,
            /// Subscription and Transaction. errors maps a key to an array of messages and stays
            /// null when the JSON has no errors object.
            /// </summary>
            public bool Sucesso { get; set; }
            public string Message { get; set; }
            public Dictionary<string, string[]> errors { get; set; }
        }

        public class Charge
        {
            public Charge()
            {
            }

            public string Id { get; set; }
            public bool Sucesso { get; set; }
            public string Message { get; set; }
            public Dictionary<string, string[]> errors { get; set; }
            public string Code { get; set; }
            public int Amount { get; set; }
            public string Status { get; set; }
            public string Currency { get; set; }
            public string PaymentMethod { get; set; }
            /// <summary>
            /// DueAt, CreatedAt and UpdatedAt are non-nullable, so a key missing from the JSON
            /// leaves DateTime.MinValue rather than null. When serialized, they are written under
            /// these exact PascalCase names.
            /// </summary>
            public DateTime DueAt { get; set; }
            public DateTime CreatedAt { get; set; }
            public DateTime UpdatedAt { get; set; }
            public Invoice Invoice { get; set; }
            public Customer Customer { get; set; }
            public LastTransaction last_transaction { get; set; }
            /// <summary>
            /// Charge keeps metadata as free string pairs, unlike Subscription, which binds
            /// metadata to the Metadata class and its single int field.
            /// </summary>
            public Dictionary<string, string> Metadata { get; set; }
            public string RecurrenceCycle { get; set; }
        }

        public class CurrentCycle
        {
            public CurrentCycle()
            {
            }

            public string Id { get; set; }
            public DateTime StartAt { get; set; }
            public DateTime EndAt { get; set; }
            public DateTime BillingAt { get; set; }
            public string Status { get; set; }
            public int Cycle { get; set; }
        }

        public class Customer
        {
            public Customer()
            {
            }

            public string Id { get; set; }
            public string name { get; set; }
            public string email { get; set; }
            public string cellphone { get; set; }
            public string document_type { get; set; }
            public string document { get; set; }
            public string type { get; set; }
            public Phones phones { get; set; }
        }

        public class Discount
        {
            public Discount()
            {
            }

            /// <summary>
            /// Discount and Increment have the same three fields, including the name discount_type,
            /// so the same JSON shape binds to either one.
            /// </summary>
            public int cycles { get; set; }
            public int value { get; set; }
            public string discount_type { get; set; }
        }

        public class Increment
        {
            public Increment()
            {
            }

            public int cycles { get; set; }
            public int value { get; set; }
            public string discount_type { get; set; }
        }

        public class Item
        {
            public Item()
            {
            }

            public string description { get; set; }
            public int quantity { get; set; }
            public PricingScheme pricing_scheme { get; set; }
            /// <summary>
            /// cycles is nullable, unlike the int cycles on Discount and Increment, so a missing or
            /// null value stays distinct from 0. Under default settings it is written back as null.
            /// </summary>
            public int? cycles { get; set; }
        }

        public class Metadata
        {

            public Metadata()
            {
            }

            /// <summary>
            /// By default Newtonsoft ignores JSON members that have no matching property, so any
            /// metadata key other than idAssinatura is dropped when read into this class.
            /// </summary>
            public int idAssinatura { get; set; }
        }

        public class MobilePhone
        {
            public MobilePhone()
            {
            }

            public string country_code { get; set; }
            public string area_code { get; set; }
            public string number { get; set; }
        }

        public class Phones
        {
            public Phones()
            {
            }

            public MobilePhone mobile_phone { get; set; }
        }

        public class PricingScheme
        {
            public PricingScheme()
            {
            }

            public string scheme_type { get; set; }
            public int price { get; set; }
        }

        public class Subscription
        {
            public Subscription()
            {
            }

            public string Id { get; set; }
            public bool Sucesso { get; set; }
            public string Status { get; set; }
            public Dictionary<string, string[]> errors { get; set; }
            public string Message { get; set; }
            public CurrentCycle current_cycle { get; set; }
            public string payment_method { get; set; }
            public string interval { get; set; }
            public int minimum_price { get; set; }
            public int interval_count { get; set; }
            public string billing_type { get; set; }
            public int installments { get; set; }
            public Customer customer { get; set; }
            public string cpf { get; set; }
            public Card card { get; set; }
            public PricingScheme pricing_scheme { get; set; }
            /// <summary>
            /// quantity is typed object, so Newtonsoft fills it with whatever the JSON holds: an
            /// integer arrives as long, text as string and a nested object as JObject. Code reading
            /// it has to check the runtime type.
            /// </summary>
            public object quantity { get; set; }
            public string currency { get; set; }
            public string description { get; set; }
            public int boleto_due_days { get; set; }
            public List<Discount> discounts { get; set; }
            public List<Increment> increments { get; set; }
            public List<Item> items { get; set; }
            public Metadata metadata { get; set; }
        }

        public class Transaction
        {
            public Transaction()
            {
            }

            /// <summary>
            /// Status and status differ only in case. Newtonsoft binds an incoming status key to
            /// the property whose name matches exactly, which leaves Status for code to set, and it
            /// serializes both.
            /// </summary>
            public bool Sucesso { get; set; }
            public string Status { get; set; }
            public Dictionary<string, string[]> errors { get; set; }
            public string Message { get; set; }
            public string id { get; set; }
            public string status { get; set; }
            public string acquirer_message { get; set; }
        }
    }
}
