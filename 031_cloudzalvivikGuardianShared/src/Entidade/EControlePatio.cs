/*
 * Carries one yard-control record: the driver as a full EPessoa, the slot type as an enum, and the
 * yard, control point and ticket as sequential keys, with the trailer plate and ticket code.
 */
using System;
using cloud.zalvivik.Guardian.Shared.Enums;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EControlePatio : EBase
    {
        #region Construtores
        #endregion

        #region Propriedades
        [DataMember]
        public EPessoa Motorista { get; set; }

        [DataMember]
        public EnumTiposVagaControlePatio TipoVaga { get; set; }

        [DataMember]
        public DateTime Data { get; set; }

        [DataMember]
        public int PatioSequencial { get; set; }

        [DataMember]
        public int PontoDeControleSequencial { get; set; }

        [DataMember]
        public string PlacaCarreta { get; set; }

        /// <summary>
        /// Nullable, so a record may exist with no ticket sequence.
        /// </summary>
        [DataMember]
        public long? TicketSequencial { get; set; }

        [DataMember]
        public string TicketCodigo { get; set; }
        #endregion
    }
}
