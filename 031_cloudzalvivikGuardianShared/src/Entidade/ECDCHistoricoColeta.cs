/*
 * Records one entry in a coleta's history: its date, its kind as an EnumCDCHistoricoColetaTipo
 * value, an optional noteiro and the sequence number of a coleta. ECDCColeta holds a list of
 * these.
 */
using cloud.zalvivik.Guardian.Shared.Enums;
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    [System.Runtime.Serialization.DataContract]
    public class ECDCHistoricoColeta : EBase
    {
        private long sequencial;
        /// <summary>
        /// Codigo starts as an empty string rather than null on a new instance, while ECDCColeta's
        /// Codigo starts null. Because the property is overridden, this field holds the value, not
        /// EBase's.
        /// </summary>
        private string codigo = string.Empty;
        private DateTime data;
        private int? noteiroSequencial;
        private EnumCDCHistoricoColetaTipo tipo;
        private int cDCColetaSequencial;

        public ECDCHistoricoColeta() { }

        [System.Runtime.Serialization.DataMember]
        public override long Sequencial { get => sequencial; set => sequencial = value; }
        [System.Runtime.Serialization.DataMember]
        public override string Codigo { get => codigo; set => codigo = value; }
        [System.Runtime.Serialization.DataMember]
        public DateTime Data { get => data; set => data = value; }
        [System.Runtime.Serialization.DataMember]
        public int? NoteiroSequencial { get => noteiroSequencial; set => noteiroSequencial = value; }
        [System.Runtime.Serialization.DataMember]
        public EnumCDCHistoricoColetaTipo Tipo { get => tipo; set => tipo = value; }
        [System.Runtime.Serialization.DataMember]
        public int CDCColetaSequencial { get => cDCColetaSequencial; set => cDCColetaSequencial = value; }
    }
}
