/*
 * Holds a String Valor alongside two integers, Numero and SequencialGenerico, and a date, as an
 * EBase subclass. Its properties only wrap their fields, and nothing here parses or types Valor.
 */
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EValoresCampoAdicional : EBase
    {

        private Int32 numero;
        private DateTime data;
        private Int32 sequencialGenerico;
        private String valor;

        public EValoresCampoAdicional() { }

        [DataMember]
        public Int32 Numero { get => numero; set => numero = value; }
        [DataMember]
        public DateTime Data { get => data; set => data = value; }
        [DataMember]
        public Int32 SequencialGenerico { get => sequencialGenerico; set => sequencialGenerico = value; }
        [DataMember]
        public String Valor { get => valor; set => valor = value; }
    }
}
