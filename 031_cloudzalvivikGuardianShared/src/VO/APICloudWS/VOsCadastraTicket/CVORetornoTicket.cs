/*
 * Result of a ticket registration: an error code and description plus the Ticket payload. Erro and
 * Descricao override the virtual base properties with their own fields. Reads and writes made
 * through a CVORetorno reference therefore reach these fields, and the base fields stay at their
 * defaults.
 */
using System.Runtime.Serialization;
using cloud.zalvivik.Guardian.Shared.VO.APICloudWS.VOsBase;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS.VOsCadastraTicket
{
    public class CVORetornoTicket : CVORetorno
    {
        private int _Erro;
        private string _Descricao;
        private CVOTicket _Ticket;

        public CVORetornoTicket() { }

        /// <summary>
        /// Representa o código da exceção. 
        /// </summary>
        [DataMember]
        public override int Erro
        {
            get { return _Erro; }
            set { _Erro = value; }
        }

        /// <summary>
        /// Quando houver exceção, está será a descrição da mesma. 
        /// </summary>
        [DataMember]
        public override string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }

        [DataMember]
        public CVOTicket Ticket
        {
            get { return _Ticket; }
            set { _Ticket = value; }
        }
    }
}
