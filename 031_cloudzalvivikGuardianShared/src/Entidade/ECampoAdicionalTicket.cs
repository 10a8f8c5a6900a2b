/*
 * Holds one extra field value attached to a ticket. Each property only reads or writes its own
 * backing field, with no validation, and every property carries a DataMember attribute.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class ECampoAdicionalTicket
    {

        private Int32 _Sequencial;

        /// <summary>
        /// Nullable, so it stays null until assigned, unlike the Int32 members, which start at 0.
        /// </summary>
        private Int32? _Codigo;

        private Int32 _Numero;

        private String _Valor;

        /// <summary>
        /// Null when unset. Valor is a separate String and is not derived from this date.
        /// </summary>
        private DateTime? _Data;

        private Int32 _TicketSequencial;

        [System.Runtime.Serialization.DataMember()]
        public Int32 Sequencial
        {
            get { return _Sequencial; }
            set { _Sequencial = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32 Numero
        {
            get { return _Numero; }
            set { _Numero = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public String Valor
        {
            get { return _Valor; }
            set { _Valor = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public DateTime? Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32 TicketSequencial
        {
            get { return _TicketSequencial; }
            set { _TicketSequencial = value; }
        }
    }
}
