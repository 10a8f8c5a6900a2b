/*
 * Carries an error recorded against a ticket operation, together with the user involved and its
 * detail rows. The user appears both as a sequence number and as a nested CVOUsuario.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOErrosOperacoesTicket
    {
        [DataMember]
        public string Codigo { get; set; }

        [DataMember]
        public int TipoErro { get; set; }

        [DataMember]
        public DateTime Data { get; set; }

        [DataMember]
        public string Observacao { get; set; }

        [DataMember]
        public string Estado { get; set; }

        /// <summary>
        /// Links the error to its ticket operation by that operation's long sequence number.
        /// </summary>
        [DataMember]
        public long OperacoesTicketSequencial { get; set; }

        [DataMember]
        public int UsuarioSequencial { get; set; }

        [DataMember]
        public CVOUsuario Usuario { get; set; }

        [DataMember]
        public string DescricaoTipoErro { get; set; }

        [DataMember]
        public string DescricaoEstado { get; set; }

        [DataMember]
        public long SequencialIntegracaoOCR { get; set; }

        [DataMember]
        public string CodigoErroOperacao { get; set; }

        /// <summary>
        /// Not initialized here, so it is null until a caller or deserializer assigns a list.
        /// </summary>
        [DataMember]
        public List<CVOErrosOperacoesTicketDetalhe> ErrosOperacoesTicketDetalhe { get; set; }

        [DataMember]
        public int MotivoErroOperacao { get; set; }
    }
}
