/*
 * Queued e-mail record holding the SMTP connection settings, the envelope, the body, a status, a
 * timestamp, an error message and attachments. FilaMailNegocio maps each property to a column. The
 * password is plain text in this object and is encrypted only when parameters are built, then
 * decrypted again on load.
 */
namespace Alnolor.Componentes.Mail
{
	#region Usings
	using System;
	using System.Collections.Generic;
	#endregion

	[Serializable]
	public partial class EFilaMail : EBase
	{
		#region Construtores
		public EFilaMail()
			: base()
		{
			// Starting with an empty error message means a new record saves an empty string, not
			// null, for that column.
			this.mensagemErro = string.Empty;
			// The timestamp is the local time of construction. FilaMailNegocio.LimpaEntidade sets
			// it to now again.
			this.date = DateTime.Now;
		}
		#endregion

		#region Propriedades

		private string smtpServer;
		public string SmtpServer
		{
			get { return this.smtpServer; }
			set { this.smtpServer = value; }
		}

		private int smtpServerPort;
		public int SmtpServerPort
		{
			get { return this.smtpServerPort; }
			set { this.smtpServerPort = value; }
		}

		private string smtpServerUser;
		public string SmtpServerUser
		{
			get { return this.smtpServerUser; }
			set { this.smtpServerUser = value; }
		}

		/// <summary>
		/// This property holds the plain password. FilaMailNegocio.ObtemParametros encrypts it for
		/// storage, and CarregaEntidade decrypts it when loading.
		/// </summary>
		private string smtpServerPassword;
		public string SmtpServerPassword
		{
			get { return this.smtpServerPassword; }
			set { this.smtpServerPassword = value; }
		}

		private string smtpServerDomain;
		public string SmtpServerDomain
		{
			get { return this.smtpServerDomain; }
			set { this.smtpServerDomain = value; }
		}

		private bool smtpAuthentication;
		public bool SmtpAuthentication
		{
			get { return this.smtpAuthentication; }
			set { this.smtpAuthentication = value; }
		}

		private bool smtpUserDefaultCredentials;
		public bool SmtpUserDefaultCredentials
		{
			get { return this.smtpUserDefaultCredentials; }
			set { this.smtpUserDefaultCredentials = value; }
		}

		private bool smtpSsl;
		public bool SmtpSsl
		{
			get { return this.smtpSsl; }
			set { this.smtpSsl = value; }
		}

		private string from;
		public string From
		{
			get { return this.from; }
			set { this.from = value; }
		}

		private string to;
		public string To
		{
			get { return this.to; }
			set { this.to = value; }
		}

		private string subject;
		public string Subject
		{
			get { return this.subject; }
			set { this.subject = value; }
		}

		private string body;
		public string Body
		{
			get { return this.body; }
			set { this.body = value; }
		}

		private string mensagemErro;
		public string MensagemErro
		{
			get { return this.mensagemErro; }
			set { this.mensagemErro = value; }
		}

		/// <summary>
		/// Status is stored and loaded as a plain int, and neither this class nor FilaMailNegocio
		/// gives its values a meaning. LimpaEntidade sets it to 0.
		/// </summary>
		private int status;
		public int Status
		{
			get { return this.status; }
			set { this.status = value; }
		}
		
		private DateTime date;
		public DateTime Date
		{
			get { return this.date; }
			set { this.date = value; }
		}

		private bool notificaEntrega;
		public bool NotificaEntrega
		{
			get { return this.notificaEntrega; }
			set { this.notificaEntrega = value; }
		}

		/// <summary>
		/// The list starts empty, so attachments can be added without a null check.
		/// SalvaEntidadesFilhas loops over it directly, so replacing it with null would make that
		/// save fail.
		/// </summary>
		private List<EAnexoMail> anexosMail = new List<EAnexoMail>();
		public List<EAnexoMail> AnexosMail
		{
			get { return this.anexosMail; }
			set { this.anexosMail = value; }
		}

		#endregion
	}
}
