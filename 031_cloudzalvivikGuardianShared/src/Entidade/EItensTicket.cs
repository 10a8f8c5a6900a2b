using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Classe referente aos itens que o ticket possui.
    /// </summary>
    public class EItensTicket : EBase
    {
        /// <summary>
        /// Wraps the full item record for a ticket line. It is null until assigned, so callers must
        /// check it before reading tolerances or flow.
        /// </summary>
        EItem _item;

        /// <summary>
        /// Inicializa a Classe.
        /// </summary>
        public EItensTicket()
            : base()
        {
        }

        /// <summary>
        /// Cadastro do Item utilizado no ticket.
        /// </summary>
        [DataMember]
        public EItem Item
        {
            get { return _item; }
            set { _item = value; }
        }
    }
}
