/*
 * Carries the data for a queue alert: the queue's id and name, a message, and the e-mail alert
 * type from EnumAlertasPorEmail. Unlike the entity classes, its properties carry no DataMember
 * attributes.
 */
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class DadosAlertaFilaTO
    {
        private int _IdFila;

        private string _NomeFila;

        private string _Mensagem;

        /// <summary>
        /// Holds the underlying value 0 until set.
        /// </summary>
        private EnumAlertasPorEmail _TipoAlertaPorEmail;

        public int IdFila
        {
            get { return _IdFila; }
            set { _IdFila = value; }
        }

        public string NomeFila
        {
            get { return _NomeFila; }
            set { _NomeFila = value; }
        }

        public string Mensagem
        {
            get { return _Mensagem; }
            set { _Mensagem = value; }
        }

        public EnumAlertasPorEmail TipoAlertaPorEmail
        {
            get { return _TipoAlertaPorEmail; }
            set { _TipoAlertaPorEmail = value; }
        }
    }
}
