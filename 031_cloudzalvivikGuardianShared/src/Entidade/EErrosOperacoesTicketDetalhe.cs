/*
 * Holds one detail line of a ticket operation error: its kind as an enum, its content as text, and
 * the sequential key of the parent error record.
 */
using System.Runtime.Serialization;
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    [DataContract]
    public class EErrosOperacoesTicketDetalhe : EBase
    {   
        #region Construtores
        #endregion
    
        #region Propriedades
        [DataMember]
        public EnumErrosOperacaoDetalhe TipoDetalhe { get; set; }

        [DataMember]
        public string ConteudoDetalhe { get; set; }

        [DataMember]
        public long SequencialErrosOperacaoTicket { get; set; }

        #endregion
    }
}
