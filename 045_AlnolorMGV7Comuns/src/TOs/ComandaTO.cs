/*
 * An order opened on a scale, marked for data-contract serialization, in which only the
 * [DataMember] members are written; DataExportacao, Status and DescricaoTO are left out.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class ComandaTO : AbstractTO
    {
        [DataMember]
        public Int32 NumeroComandaBalanca { get; set; }

        [DataMember]
        public DateTime DataAbertura { get; set; }

        [DataMember]
        public DateTime? DataFechamento { get; set; }

        [IgnoreDataMember]
        public DateTime? DataExportacao { get; set; }

        [DataMember]
        public int Balanca { get; set; }

        /// <summary>
        /// Only StatusInt travels in the data contract; this enum is set and read on its own, and
        /// this class does no conversion between the two.
        /// </summary>
        [IgnoreDataMember]
        public EnumStatusComanda Status { get; set; }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get
            {
                return (Codigo.ToString());
            }
        }

        [DataMember]
        public int StatusInt { get; set; }

        /// <summary>
        /// Holds the scale transactions that belong to this order and is serialized with it.
        /// </summary>
        [DataMember]
        public List<TransacaoBalancaTO> Transacoes { get; set; }

        [DataMember]
        public string CodigoDoOperador { get; set; }

        [DataMember]
        public string Operador { get; set; }

        [DataMember]
        public string NomeOperador { get; set; }
    }
}
