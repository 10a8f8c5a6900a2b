/*
 * Defines two parallel extra-field records, CampoExtra3TO and CampoExtra4TO, each with an
 * observation, five text lines and two working values, Dados and Data. Both classes are marked for
 * binary and data-contract serialization, with Dados and Data left out of both, and DescricaoTO
 * reports the inherited Codigo.
 */
using System;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Enums;
namespace Alnolor.MGV7.Comuns.TOs {
    [Serializable]
    [DataContract()]
    public class CampoExtra3TO : EntidadeComLinhasAbstractTO {
        private string FObservacao = string.Empty;
        [DataMember()]
        public string Observacao {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// Left out of binary serialization by [NonSerialized] and of data contracts by
        /// [IgnoreDataMember]; neither serializer runs field initializers when it restores an
        /// object, so a restored object holds null here rather than the initial value.
        /// </summary>
        [NonSerialized]
        private string FDados = string.Empty;
        [IgnoreDataMember()]
        public string Dados {
            get { return FDados; }
            set { FDados = value; }
        }

        /// <summary>
        /// A restored object likewise holds DateTime.MinValue here instead of a clock reading.
        /// </summary>
        [NonSerialized]
        private DateTime FData = DateTime.Now;
        [IgnoreDataMember()]
        public DateTime Data {
            get { return FData; }
            set { FData = value; }
        }
        [DataMember()]
        public string Linha2 { get; set; }
        [DataMember()]
        public string Linha3 { get; set; }
        [DataMember()]
        public string Linha1 { get; set; }
        [DataMember()]
        public string Linha4 { get; set; }
        [DataMember()]
        public string Linha5 { get; set; }

        /// <summary>
        /// Derived from Codigo and marked to be ignored, so the data contract never writes it as a
        /// separate member.
        /// </summary>
        [IgnoreDataMember()]
        public override string DescricaoTO {
            get { return Codigo; }
        }
    }

    [Serializable]
    [DataContract()]
    public class CampoExtra4TO : EntidadeComLinhasAbstractTO {
        private string FObservacao = string.Empty;
        [DataMember()]
        public string Observacao {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// The same rules apply as in CampoExtra3TO: both serializers skip Dados and Data, which
        /// come back as null and DateTime.MinValue after deserialization.
        /// </summary>
        [NonSerialized]
        private string FDados = string.Empty;
        [IgnoreDataMember()]
        public string Dados {
            get { return FDados; }
            set { FDados = value; }
        }

        [NonSerialized]
        private DateTime FData = DateTime.Now;
        [IgnoreDataMember()]
        public DateTime Data {
            get { return FData; }
            set { FData = value; }
        }

        [IgnoreDataMember()]
        public override string DescricaoTO {
            get { return Codigo; }
        }
        [DataMember()]
        public string Linha1 { get; set; }
        [DataMember()]
        public string Linha2 { get; set; }
        [DataMember()]
        public string Linha3 { get; set; }
        [DataMember()]
        public string Linha4 { get; set; }
        [DataMember()]
        public string Linha5 { get; set; }
    }
}
