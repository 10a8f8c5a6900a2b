/*
 * Describes a trailer by plate, date, a parent sequence number and its type.
 */
using cloud.zalvivik.Guardian.Shared.Enums;
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class ECarreta : EBase
    {
        /// <summary>
        /// SequencialPai is a plain int, so it reads 0 when unset.
        /// </summary>
        private int sequencialPai;
        private string placaCarreta;
        /// <summary>
        /// TipoCarretaTag and TipoCarreta are set independently and nothing here derives one from
        /// the other, so code that changes one must update the other itself.
        /// </summary>
        private int tipoCarretaTag;
        private EnumTipoCarreta tipoCarreta;
        private DateTime data;

        public ECarreta() { }

        [System.Runtime.Serialization.DataMember]
        public int SequencialPai { get => sequencialPai; set => sequencialPai = value; }
        [System.Runtime.Serialization.DataMember]
        public string PlacaCarreta { get => placaCarreta; set => placaCarreta = value; }
        [System.Runtime.Serialization.DataMember]
        public int TipoCarretaTag { get => tipoCarretaTag; set => tipoCarretaTag = value; }
        [System.Runtime.Serialization.DataMember]
        public EnumTipoCarreta TipoCarreta { get => tipoCarreta; set => tipoCarreta = value; }
        [System.Runtime.Serialization.DataMember]
        public DateTime Data { get => data; set => data = value; }
    }
}
