/*
 * Models one error raised on a ticket operation: its divergence and error kinds as enums, a string
 * date, and a state with its text. It links to the operation, user, OCR integration and error
 * reason, each given both as a key and as a loaded object. It also carries detail rows and
 * view-side fields such as JSON strings and a reason dropdown.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using System.Runtime.Serialization;
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    [DataContract]
    public class EErrosOperacoesTicket : EBase
    {   
        #region Construtores
        #endregion
    
        #region Propriedades

        [DataMember]
        public EnumTipoDivergencia Tipo { get; set; }

        [DataMember]
        public EnumErrosOperacao TipoErro { get; set; }

        /// <summary>
        /// Kept as a string rather than a DateTime, so formatting and parsing are left to the code
        /// that fills it.
        /// </summary>
        [DataMember]
        public string Data { get; set; }

        [DataMember]
        public string Observacao { get; set; }

        [DataMember]
        public EnumEstadoErroOperacaoTicket Estado { get; set; }

        [DataMember]
        public string EstadoTexto { get; set; }

        [DataMember]
        public long OperacoesTicketSequencial { get; set; }

        [DataMember]
        public int UsuarioSequencial { get; set; }

        [DataMember]
        public EUsuario Usuario { get; set; }

        [DataMember]
        public string DescricaoTipoErro { get; set; }

        [DataMember]
        public string DescricaoEstado { get; set; }

        [DataMember]
        public long IocSequencial { get; set; }

        [DataMember]
        public EIntegracaoOCR IntegracaoOcr { get; set; }

        [DataMember]
        public int MotivoErroOperacao { get; set; }

        [DataMember]
        public EMotivoErroOperacao MotivoErroOperacaoE { get; set; }

        [DataMember]
        public int SequencialIntegracaoOcr { get; set; }

        [DataMember]
        public List<EErrosOperacoesTicketDetalhe> ErrosOperacoesTicketDetalhe { get; set; }

        [DataMember]
        public EnumTipoPlacaOCR TipoErroOcr { get; set; }

        /// <summary>
        /// Not marked DataMember, so under this class's DataContract these view fields are left out
        /// of serialization.
        /// </summary>
        public string TipoErroOcrTexto { get; set; }

        public string ErrosToleranciaJson { get; set; }

        public string ErrosOCRJson { get; set; }

        public bool ErroTipoOCR { get; set; }

        /// <summary>
        /// SelectListItem entries used to render an MVC select list of error reasons.
        /// </summary>
        public List<SelectListItem> MotivosErros { get; set; }
        #endregion
    }
}
