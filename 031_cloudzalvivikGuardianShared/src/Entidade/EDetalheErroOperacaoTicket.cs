/*
 * Holds the detail of a ticket operation error, with the reason and type as plain integer codes
 * rather than enums, next to a free-text note.
 */
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EDetalheErroOperacaoTicket : EBase
    {  
        #region Construtores
        #endregion
    
        #region Propriedades

        [DataMember]
        public long IdErro { get; set; }

        [DataMember]
        public int MotivoErro { get; set; }

        [DataMember]
        public string Observacao { get; set; }

        [DataMember]
        public int TipoErro { get; set; }

        #endregion

    }
}
