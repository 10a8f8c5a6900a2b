/*
 * Holds mail account settings as plain fields: server, port, user and password, sender and
 * recipient addresses, domain, several on/off options and a timestamp. No setter validates its
 * value, and DescricaoTO reports the Descricao text.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class ContaEmailTO : AbstractTO
    {
        /// <summary>
        /// The string fields with initializers start empty rather than null. Dominio, declared
        /// later without one, starts null.
        /// </summary>
        private String FDescricao = string.Empty;
        public String Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }


        private String FServidorEmail = string.Empty;
        public String ServidorEmail
        {
            get { return FServidorEmail; }
            set { FServidorEmail = value; }
        }


        private String FContaUsuario = string.Empty;
        public String ContaUsuario
        {
            get { return FContaUsuario; }
            set { FContaUsuario = value; }
        }

        private String FSenhaUsuarioAnterior = string.Empty;

        private String FSenhaUsuario = string.Empty;
        public String SenhaUsuario
        {
            get { return FSenhaUsuario; }
            set { FSenhaUsuario = value; }
        }

        private String FEmailRemetente = string.Empty;
        public String EmailRemetente
        {
            get { return FEmailRemetente; }
            set { FEmailRemetente = value; }
        }

        private String FEmailDestinatario = string.Empty;
        public String EmailDestinatario
        {
            get { return FEmailDestinatario; }
            set { FEmailDestinatario = value; }
        }

        /// <summary>
        /// Set from the local clock at construction, so each new account object records its
        /// creation time until Data is assigned.
        /// </summary>
        private DateTime FData = DateTime.Now;
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Starts at 0 and is not range-checked, so any int, including 0 or a negative number, can
        /// be stored.
        /// </summary>
        private int _PortaSMTP;
        public int PortaSMTP
        {
            get { return _PortaSMTP; }
            set { _PortaSMTP = value; }
        }

        private string _Dominio;
        public string Dominio
        {
            get { return _Dominio; }
            set { _Dominio = value; }
        }

        private bool _Autenticacao;
        public bool Autenticacao
        {
            get { return _Autenticacao; }
            set { _Autenticacao = value; }
        }

        /// <summary>
        /// The Boolean options below have no initializers, so each starts false.
        /// </summary>
        private bool _SSL;
        public bool SSL
        {
            get { return _SSL; }
            set { _SSL = value; }
        }

        private bool _CredenciaisUsuario;
        public bool CredenciaisUsuario
        {
            get { return _CredenciaisUsuario; }
            set { _CredenciaisUsuario = value; }
        }

        private bool _NotificaEntrega;
        public bool NotificaEntrega
        {
            get { return _NotificaEntrega; }
            set { _NotificaEntrega = value; }
        }

        public override string DescricaoTO
        {
            // Descricao starts empty, so a new account yields an empty string here, not null.
            get { return Descricao; }
        }

    }
}
