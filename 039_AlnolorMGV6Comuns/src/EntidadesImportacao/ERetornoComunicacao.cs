/*
 * Serializable data contract for a communication result: a code, a timestamp, a transmission type
 * sent as a plain int, and per-scale EDetalheComunicacao entries.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Alnolor.MGV6.Comuns.EntidadesImportacao
{
    [Serializable]
    [DataContract]
    public class ERetornoComunicacao
    {
        #region Propriedades

        [DataMember]
        public string Codigo { get; set; }

        [DataMember]
        public DateTime Data { get; set; }

        [DataMember]
        public int TipoDeTransmissao { get; set; }

        /// <summary>
        /// Declared as IEnumerable, so a lazy query assigned here runs only when serialized.
        /// </summary>
        [DataMember]
        public IEnumerable<EDetalheComunicacao> ListaBalancas { get; set; }

        #endregion
    }
}
