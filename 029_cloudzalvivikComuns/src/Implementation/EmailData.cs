/*
 * Holds the parts of an email message as plain data: a sender, three recipient strings, a subject,
 * a message body and a list of EAnexoMail attachments. Recipients are kept as single strings
 * rather than collections. Nothing here validates addresses or assembles a message from the parts.
 */
using cloud.zalvivik.comuns.Email;
using cloud.zalvivik.comuns.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.Implementation
{
    public class EmailData : AbstractSerializavel<EmailData>
    {
        public EmailData()
        {

        }

        private string remetente;
        public string Remetente
        {
            get
            {
                return this.remetente;
            }
            set
            {
                if (this.remetente != value)
                {
                    this.remetente = value;
                }
            }
        }

        /// <summary>
        /// A single string, so several recipients must be packed into it by the caller. This class
        /// neither splits it nor checks any separator.
        /// </summary>
        private string destinatarios;
        public string Destinatarios
        {
            get
            {
                return this.destinatarios;
            }
            set
            {
                if (this.destinatarios != value)
                {
                    this.destinatarios = value;
                }
            }
        }

        private string destinatariosCO;
        public string DestinatariosCO
        {
            get
            {
                return this.destinatariosCO;
            }
            set
            {
                if (this.destinatariosCO != value)
                {
                    this.destinatariosCO = value;
                }
            }
        }

        private string destinatariosCC;
        public string DestinatariosCC
        {
            get
            {
                return this.destinatariosCC;
            }
            set
            {
                if (this.destinatariosCC != value)
                {
                    this.destinatariosCC = value;
                }
            }
        }

        private string assunto;
        public string Assunto
        {
            get
            {
                return this.assunto;
            }
            set
            {
                if (this.assunto != value)
                {
                    this.assunto = value;
                }
            }
        }

        private string msg;
        public string Msg
        {
            get
            {
                return this.msg;
            }
            set
            {
                if (this.msg != value)
                {
                    this.msg = value;
                }
            }
        }

        /// <summary>
        /// Null by default, so a caller must assign a list before adding attachments. Because != on
        /// a List compares references, assigning a different list with identical contents still
        /// replaces the stored one. The getter returns the stored list itself, so calling Add on it
        /// changes this object.
        /// </summary>
        private List<EAnexoMail> anexo;
        public List<EAnexoMail> Anexo
        {
            get
            {
                return this.anexo;
            }
            set
            {
                if (this.anexo != value)
                {
                    this.anexo = value;
                }
            }
        }
    }

}
