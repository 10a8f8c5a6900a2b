/*
 * Serializable data contract carrying one scale's details: identifiers, communication settings,
 * label, model, department links and load counters. Enumerated states such as MeioComunicacao and
 * EstadoAtual travel as plain ints, so both ends must agree on the numbering.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Alnolor.MGV6.Comuns.EntidadesImportacao
{
    [Serializable]
    [DataContract]
    public class ERetornoDadosBalanca
    {
        #region Propriedades

        [DataMember]
        public Int32 Codigo { get; set; }

        [DataMember]
        public Int32 MeioComunicacao { get; set; }

        [DataMember]
        public String EnderecoIP { get; set; }

        [DataMember]
        public String VersaoFirmware { get; set; }

        [DataMember]
        public String Etiqueta { get; set; }

        [DataMember]
        public String Modelo { get; set; }

        [DataMember]
        public bool Ativa { get; set; }

        [DataMember]
        public Int32 DeptoCodigo { get; set; }

        /// <summary>
        /// Sequence of associated department codes; left null unless a caller sets it.
        /// </summary>
        [DataMember]
        public IEnumerable<Int32> DeptosAssociados { get; set; }

        [DataMember]
        public String Observacao { get; set; }

        [DataMember]
        public Int32 NumeroCargaBalanca { get; set; }

        [DataMember]
        public Int32 NumeroCargaPrograma { get; set; }

        [DataMember]
        public Int32 EtiquetasImpressas { get; set; }

        [DataMember]
        public Int32 EstadoAtual { get; set; }

        #endregion
    }
}
