/*
 * Repeats CVOEmbalagensTicket's code, name, identifier, weight and quantity, drops the
 * IncluiAtualiza and Tipo inputs, and adds a creation Data, an int CodigoTck and a string
 * CodigoItem. It carries no validation or Swagger attributes.
 */
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOEmbalagensTicketOut
    {
        private string _codigo;
        private string _nome;
        private string _identificador;
        /// <summary>
        /// Non-nullable, so it holds DateTime.MinValue if never assigned.
        /// </summary>
        private DateTime _data;
        private decimal _peso;
        private decimal _quantidade;
        /// <summary>
        /// An int, unlike the string codes beside it; 0 when never set.
        /// </summary>
        private int _codigoTck;
        private string _codigoItem;

        [DataMember]
        public string Codigo
        {
            set { _codigo = value; }
            get { return _codigo; }
        }

        [DataMember]
        public string Nome
        {
            set { _nome = value; }
            get { return _nome; }
        }

        [DataMember]
        public string Identificador
        {
            set { _identificador = value; }
            get { return _identificador; }
        }

        [DataMember]
        public DateTime Data
        {
            set { _data = value; }
            get { return _data; }
        }

        [DataMember]
        public decimal Peso
        {
            set { _peso = value; }
            get { return _peso; }
        }

        [DataMember]
        public decimal Quantidade
        {
            set { _quantidade = value; }
            get { return _quantidade; }
        }

        [DataMember]
        public int CodigoTck
        {
            set { _codigoTck = value; }
            get { return _codigoTck; }
        }

        [DataMember]
        public string CodigoItem
        {
            set { _codigoItem = value; }
            get { return _codigoItem; }
        }

    }
}
