/*
 * Defines one additional field: its number, title, state, type text and ordering, flags for
 * typing, enabled and performance, its allowed values held as one string, and a current value of
 * any type. Each property maps straight to its field with no checks.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class ECampoAdicional : EBase
    {
        private int numero;
        private string titulo;
        private DateTime data;
        private int estado;
        private string tipo;
        private bool digitacao;
        private string valoresString;
        /// <summary>
        /// Ordenacao is a double, so a value such as 1.5 can sit between 1 and 2.
        /// </summary>
        private double ordenacao;
        private bool habilitado;
        private bool performance;
        /// <summary>
        /// Valor is typed object, so it holds whatever the caller stores and reads back as object.
        /// DataContractSerializer can only write runtime types it already knows or is told about.
        /// </summary>
        private object valor;

        public ECampoAdicional() { }

        [System.Runtime.Serialization.DataMember]
        public int Numero { get => numero; set => numero = value; }
        [System.Runtime.Serialization.DataMember]
        public string Titulo { get => titulo; set => titulo = value; }
        [System.Runtime.Serialization.DataMember]
        public DateTime Data { get => data; set => data = value; }
        [System.Runtime.Serialization.DataMember]
        public int Estado { get => estado; set => estado = value; }
        [System.Runtime.Serialization.DataMember]
        public string Tipo { get => tipo; set => tipo = value; }
        [System.Runtime.Serialization.DataMember]
        public bool Digitacao { get => digitacao; set => digitacao = value; }
        [System.Runtime.Serialization.DataMember]
        public string ValoresString { get => valoresString; set => valoresString = value; }
        [System.Runtime.Serialization.DataMember]
        public double Ordenacao { get => ordenacao; set => ordenacao = value; }
        [System.Runtime.Serialization.DataMember]
        public bool Habilitado { get => habilitado; set => habilitado = value; }
        [System.Runtime.Serialization.DataMember]
        public bool Performance { get => performance; set => performance = value; }
        [System.Runtime.Serialization.DataMember]
        public object Valor { get => valor; set => valor = value; }
    }
}
