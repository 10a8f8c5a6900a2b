/*
 * Builds System.Net.Mail messages and attachments and sends them over SMTP. Every PreparaEmail
 * overload starts from the same blank message made by PreparaEmailSemParametros, then sets the
 * sender, recipients and subject, and adds a body and attachments when that overload takes them. A
 * caller first prepares a message, with any attachments made by PreparaAnexo, and then passes it
 * to an EnviaEmail overload, which builds an SmtpClient, sends once and disposes the client. The
 * message itself is never disposed here, so it and its attachments stay owned by the caller.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.IO;
using System.Net.Mime;
using System.Text;

namespace Alnolor.Componentes
{
    public static class Email
    {
        #region Privated Methods

        /// <summary>
        /// Shared starting point for every PreparaEmail overload. Subject and body are both encoded
        /// as Windows-1252, so text with characters outside that code page does not survive
        /// encoding unchanged. isBodyHtml only marks whether the body is sent as HTML or as plain
        /// text.
        /// </summary>
        private static MailMessage PreparaEmailSemParametros(bool isBodyHtml)
        {
            return new MailMessage { SubjectEncoding = Encoding.GetEncoding("Windows-1252"), BodyEncoding = Encoding.GetEncoding("Windows-1252"), IsBodyHtml = isBodyHtml };
        }

        #endregion
        #region Public Methods

        public static MailMessage PreparaEmail(string from, MailAddressCollection to, string subject, bool isBodyHtml = false)
        {
            MailMessage message = PreparaEmailSemParametros(isBodyHtml);
            // new MailAddress throws when from is null, empty or not a valid address, so a bad
            // sender fails here before any recipient is added.
            MailAddress mailFrom = new MailAddress(from);
            message.From = mailFrom;
            // Each MailAddress from the caller's collection is added by reference and the caller's
            // collection is left unchanged. An empty collection leaves To empty.
            foreach (MailAddress m_to in to)
            {
                message.To.Add(m_to);
            }
            message.Subject = subject;
            return message;
        }

        /// <summary>
        /// Same steps as the collection overload, but the recipients arrive as one string.
        /// </summary>
        public static MailMessage PreparaEmail(string from, string to, string subject, bool isBodyHtml = false)
        {
            MailMessage message = PreparaEmailSemParametros(isBodyHtml);
            MailAddress mailFrom = new MailAddress(from);
            message.From = mailFrom;
            message.To.Add(to);
            message.Subject = subject;
            return message;
        }

        public static MailMessage PreparaEmail(string from, MailAddressCollection to, string subject, string body, bool isBodyHtml = false)
        {
            MailMessage message = PreparaEmailSemParametros(isBodyHtml);
            MailAddress mailFrom = new MailAddress(from);
            message.From = mailFrom;
            foreach (MailAddress m_to in to)
            {
                message.To.Add(m_to);
            }
            message.Subject = subject;
            message.Body = body;
            return message;
        }

        public static MailMessage PreparaEmail(string from, string to, string subject, string body, bool isBodyHtml = false)
        {
            MailMessage message = PreparaEmailSemParametros(isBodyHtml);
            MailAddress mailFrom = new MailAddress(from);
            message.From = mailFrom;
            message.To.Add(to);
            message.Subject = subject;
            message.Body = body;
            return message;
        }

        /// <summary>
        /// The given Attachment objects are placed in the message as they are, so disposing the
        /// returned message also disposes them.
        /// </summary>
        public static MailMessage PreparaEmail(string from, MailAddressCollection to, string subject, string body, AttachmentCollection data, bool isBodyHtml = false)
        {
            MailMessage message = PreparaEmailSemParametros(isBodyHtml);
            MailAddress mailFrom = new MailAddress(from);
            message.From = mailFrom;
            foreach (MailAddress m_to in to)
            {
                message.To.Add(m_to);
            }
            message.Subject = subject;
            message.Body = body;
            message.Attachments.Clear();
            // Iterating data copies only references, so the caller's AttachmentCollection and the
            // message end up holding the same Attachment objects.
            foreach (var item in data)
            {
                message.Attachments.Add(item);
            }
            return message;
        }

        public static MailMessage PreparaEmail(string from, MailAddressCollection to, string subject, string body, Attachment data, bool isBodyHtml = false)
        {
            MailMessage message = PreparaEmailSemParametros(isBodyHtml);
            MailAddress mailFrom = new MailAddress(from);
            message.From = mailFrom;
            foreach (MailAddress m_to in to)
            {
                message.To.Add(m_to);
            }
            message.Subject = subject;
            message.Body = body;
            message.Attachments.Clear();
            message.Attachments.Add(data);
            return message;
        }

        public static MailMessage PreparaEmail(string from, string to, string subject, string body, AttachmentCollection data, bool isBodyHtml = false)
        {
            MailMessage message = PreparaEmailSemParametros(isBodyHtml);
            MailAddress mailFrom = new MailAddress(from);
            message.From = mailFrom;
            message.To.Add(to);
            message.Subject = subject;
            message.Body = body;
            message.Attachments.Clear();
            foreach (var item in data)
            {
                message.Attachments.Add(item);
            }
            return message;
        }

        public static MailMessage PreparaEmail(string from, string to, string subject, string body, Attachment data, bool isBodyHtml = false)
        {
            MailMessage message = PreparaEmailSemParametros(isBodyHtml);
            MailAddress mailFrom = new MailAddress(from);
            message.From = mailFrom;
            message.To.Add(to);
            message.Subject = subject;
            message.Body = body;
            message.Attachments.Clear();
            message.Attachments.Add(data);
            return message;
        }

        public static MailMessage PreparaEmail(string from, MailAddressCollection to, string subject, AttachmentCollection data, bool isBodyHtml = false)
        {
            MailMessage message = PreparaEmailSemParametros(isBodyHtml);
            MailAddress mailFrom = new MailAddress(from);
            message.From = mailFrom;
            foreach (MailAddress m_to in to)
            {
                message.To.Add(m_to);
            }
            message.Subject = subject;
            message.Attachments.Clear();
            foreach (var item in data)
            {
                message.Attachments.Add(item);
            }
            return message;
        }

        public static MailMessage PreparaEmail(string from, MailAddressCollection to, string subject, Attachment data, bool isBodyHtml = false)
        {
            MailMessage message = PreparaEmailSemParametros(isBodyHtml);
            MailAddress mailFrom = new MailAddress(from);
            message.From = mailFrom;
            foreach (MailAddress m_to in to)
            {
                message.To.Add(m_to);
            }
            message.Subject = subject;
            message.Attachments.Clear();
            message.Attachments.Add(data);
            return message;
        }

        public static MailMessage PreparaEmail(string from, string to, string subject, AttachmentCollection data, bool isBodyHtml = false)
        {
            MailMessage message = PreparaEmailSemParametros(isBodyHtml);
            MailAddress mailFrom = new MailAddress(from);
            message.From = mailFrom;
            message.To.Add(to);
            message.Subject = subject;
            message.Attachments.Clear();
            foreach (var item in data)
            {
                message.Attachments.Add(item);
            }
            return message;
        }

        public static MailMessage PreparaEmail(string from, string to, string subject, Attachment data, bool isBodyHtml = false)
        {
            MailMessage message = PreparaEmailSemParametros(isBodyHtml);
            MailAddress mailFrom = new MailAddress(from);
            message.From = mailFrom;
            message.To.Add(to);
            message.Subject = subject;
            message.Attachments.Clear();
            message.Attachments.Add(data);
            return message;
        }

        /// <summary>
        /// The most configurable send. It sets credentials only when defaults are off, sets the
        /// delivery notification, SSL and an optional port, and then sends once.
        /// </summary>
        public static void EnviaEmail(MailMessage msgMail, string serverSmtp, string userName, string password, string domain, bool userDefaultCredentials, bool utilizaSSL, bool notificacaoDeEntrega, int port)
        {
            SmtpClient smtpClient = new SmtpClient(serverSmtp);
            try
            {
                // The credential is assigned only when userDefaultCredentials is false, since
                // assigning it would replace the default credentials SmtpClient uses.
                NetworkCredential credential = new NetworkCredential(userName, password, domain);
                smtpClient.UseDefaultCredentials = userDefaultCredentials;
                if (!userDefaultCredentials)
                {
                    smtpClient.Credentials = credential;
                }
                // This writes into the caller's message, so a later send of the same MailMessage
                // keeps the setting. OnSuccess asks the server for a delivery status notice.
                if (notificacaoDeEntrega)
                {
                    msgMail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnSuccess;
                }
                else
                {
                    msgMail.DeliveryNotificationOptions = DeliveryNotificationOptions.None;
                }
                smtpClient.EnableSsl = utilizaSSL;
                // Zero keeps the port SmtpClient took when it was built from the host name alone.
                // Any other value, e.g. 587, replaces it.
                if (port != 0)
                {
                    smtpClient.Port = port;
                }
                smtpClient.Send(msgMail);
            }
            finally
            {
                // finally disposes the client whether Send succeeds or throws. Any exception from
                // Send still reaches the caller.
                smtpClient.Dispose();
            }
        }

        /// <summary>
        /// The credential is set after UseDefaultCredentials, whatever that flag holds, so the
        /// given name and password are the ones left on the client.
        /// </summary>
        public static void EnviaEmail(MailMessage msgMail, string serverSmtp, string userName, string password, bool userDefaultCredentials)
        {
            SmtpClient smtpClient = new SmtpClient(serverSmtp);
            try
            {
                NetworkCredential credential = new NetworkCredential(userName, password);
                smtpClient.UseDefaultCredentials = userDefaultCredentials;
                smtpClient.Credentials = credential;
                smtpClient.Send(msgMail);
            }
            finally
            {
                smtpClient.Dispose();
            }
        }

        public static void EnviaEmail(MailMessage msgMail, string serverSmtp, string userName, string password, bool userDefaultCredentials, int port)
        {
            // Here the port goes straight to the constructor with no zero check, unlike the first
            // overload.
            SmtpClient smtpClient = new SmtpClient(serverSmtp, port);
            try
            {
                NetworkCredential credential = new NetworkCredential(userName, password);
                smtpClient.UseDefaultCredentials = userDefaultCredentials;
                smtpClient.Credentials = credential;
                smtpClient.Send(msgMail);
            }
            finally
            {
                smtpClient.Dispose();
            }
        }

        public static void EnviaEmail(MailMessage msgMail, string serverSmtp, string userName, string password, string domain, bool userDefaultCredentials, int port)
        {
            SmtpClient smtpClient = new SmtpClient(serverSmtp, port);
            try
            {
                NetworkCredential credential = new NetworkCredential(userName, password, domain);
                smtpClient.UseDefaultCredentials = userDefaultCredentials;
                smtpClient.Credentials = credential;
                smtpClient.Send(msgMail);
            }
            finally
            {
                smtpClient.Dispose();
            }
        }

        /// <summary>
        /// Only the default-credentials flag is set. The port stays whatever the client took for
        /// the host.
        /// </summary>
        public static void EnviaEmail(MailMessage msgMail, string serverSmtp, bool userDefaultCredentials)
        {
            SmtpClient smtpClient = new SmtpClient(serverSmtp);
            try
            {
                smtpClient.UseDefaultCredentials = userDefaultCredentials;
                smtpClient.Send(msgMail);
            }
            finally
            {
                smtpClient.Dispose();
            }
        }

        /// <summary>
        /// Wraps an existing file as an application/octet-stream attachment. It copies the file's
        /// creation, last-write and last-access times into the Content-Disposition header.
        /// </summary>
        public static Attachment PreparaAnexo(string arquivo)
        {
            Attachment anexo = new Attachment(arquivo, "application/octet-stream");
            ContentDisposition anexoDados = anexo.ContentDisposition;
            // These times are read after the Attachment constructor, so a missing file has already
            // thrown there.
            anexoDados.CreationDate = File.GetCreationTime(arquivo);
            anexoDados.ModificationDate = File.GetLastWriteTime(arquivo);
            anexoDados.ReadDate = File.GetLastAccessTime(arquivo);
            return anexo;
        }

        /// <summary>
        /// Writes the bytes to a file in TEMP under the bare file name, then attaches that file the
        /// same way the path overload does.
        /// </summary>
        public static Attachment PreparaAnexo(string nomeArquivo, byte[] dadosArquivo)
        {
            //Determinando o caminho e nome do arquivo temporario
            if (nomeArquivo.Contains(@"\"))
            {
                // Keeps only the text after the last backslash. For "C:\dados\nota.pdf" (length
                // 17) the last backslash is at index 8, posicao is 9, and Substring(9, 8) gives
                // "nota.pdf".
                int posicao = (nomeArquivo.LastIndexOf(@"\") + 1);
                nomeArquivo = nomeArquivo.Substring(posicao, nomeArquivo.Length - posicao);
            }
            // Path.GetFileName strips any remaining directory part. If TEMP is unset,
            // GetEnvironmentVariable returns null and Path.Combine throws. File.WriteAllBytes then
            // overwrites any file of the same name, so calls with equal names reuse one path, and
            // the file stays in TEMP after the method returns.
            nomeArquivo = System.IO.Path.Combine(Environment.GetEnvironmentVariable("TEMP"), System.IO.Path.GetFileName(nomeArquivo));

            //Gravando dados no arquivo temporario
            File.WriteAllBytes(nomeArquivo, dadosArquivo);

            //Preparando o Anexo
            Attachment anexo = new Attachment(nomeArquivo, "application/octet-stream");
            // The dates describe the temp file just written, not the source the bytes came from.
            ContentDisposition anexoDados = anexo.ContentDisposition;
            anexoDados.CreationDate = File.GetCreationTime(nomeArquivo);
            anexoDados.ModificationDate = File.GetLastWriteTime(nomeArquivo);
            anexoDados.ReadDate = File.GetLastAccessTime(nomeArquivo);
            return anexo;
        }

        #endregion

    }
}
