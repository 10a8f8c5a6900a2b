/*
 * Describes one ticket period: a start, an optional end with their operations, a duration and an
 * optional observation. Public members form the API shape. Internal members hold keys and codes
 * for this assembly only.
 */
#region using

using System;
using System.Runtime.Serialization;

#endregion

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOPeriodoTicket
    {
        [DataMember]
        public String Codigo { get; set; }
        [DataMember]
        public DateTime DataInicio { get; set; }
        [DataMember]
        public String OperacaoInicio { get; set; }
        /// <summary>
        /// Null leaves the period open; Duracao is set by whoever fills the object, with no unit
        /// fixed here.
        /// </summary>
        [DataMember]
        public DateTime? DataFim { get; set; }
        [DataMember]
        public String OperacaoFim { get; set; }
        [DataMember]
        public Double Duracao { get; set; }
        [DataMember]
        public Int32? CodigoObservacao { get; set; }
        [DataMember]
        public String DescricaoObservacao { get; set; }
        /// <summary>
        /// Internal with no DataMember, so these are reachable only within this assembly.
        /// </summary>
        internal Int32 Chave { get; set; }
        internal Int64 Periferico { get; set; }
        internal Int64? UsuarioInicio { get; set; }
        internal Boolean? Finalizado { get; set; }
        internal Int32 Estado { get; set; }
        internal Int32 Tipo { get; set; }
        internal Int32? EstadoObservacao { get; set; }
        internal String TipoDesc { get; set; }
        internal String EstadoDesc { get; set; }
    }
}
