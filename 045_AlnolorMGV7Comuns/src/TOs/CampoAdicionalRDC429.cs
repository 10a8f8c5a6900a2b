/*
 * Serializable data-contract record pairing an additional-field type with a decimal value;
 * ValorDiario is left out of the data contract, so DataContractSerializer round-trips leave it at
 * zero.
 */
using cloud.zalvivik.comuns.Enums;
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class CampoAdicionalRDC429
    {
        [DataMember]
        public EnumINCampoAdicional TipoCampo { get; set; }

        [DataMember]
        public decimal Valor { get; set; }

        [IgnoreDataMember]
        public Int32 ValorDiario { get; set; }

        /// <summary>
        /// Construtor da Nutrição na versao RDC429.
        /// </summary>
        public CampoAdicionalRDC429()
        {
        }
    }
}
