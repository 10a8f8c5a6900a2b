using System;

namespace Alnolor.MGV7.Comuns.TOs
{
	/// <summary>
	/// Conta de E-mail para envio de relatórios e notificações.
	/// </summary>
	public class ContaEmailTO : AbstractTO
	{
		#region "Variáveis de uso interno"
        /// <summary>Armazena a descrição da conta de e-mail.</summary>
        private String FDescricao = string.Empty;

		/// <summary>Armazena o servidor e-mail da conta de e-mail.</summary>
		private String FServidorEmail = string.Empty;

		/// <summary>Armazena o usuário da conta de e-mail.</summary>
		private String FContaUsuario = string.Empty;

		/// <summary>Armazena a senha anterior do usuário da conta de e-mail.</summary>
		private String FSenhaUsuarioAnterior = string.Empty;

		/// <summary>Armazena a senha do usuário da conta de e-mail.</summary>
		private String FSenhaUsuario = string.Empty;

		/// <summary>Armazena o email do remetente da conta de e-mail.</summary>
		private String FEmailRemetente = string.Empty;

		/// <summary>Armazena o email de destino padrao da conta de e-mail.</summary>
		private String FEmailDestinatario = string.Empty;

		/// <summary>Armazena a Data de atualização da conta de e-mail.</summary>
		private DateTime FData = DateTime.Now;

		/// <summary>Armazena a porta SMTP utilizada pelo SEndMail.</summary>
		private Int32 _PortaSMTP;

		/// <summary>Armazena o DOMÍNIO do servidor SMTP a ser utilizado.</summary>
		private String _Dominio;

		/// <summary>Armazena se o SEndMail deve realizar autenticação.</summary>
		private Boolean _Autenticacao;

		/// <summary>Armazena se o SEndMail deve trabalhar com SSL.</summary>
		private Boolean _SSL;

		/// <summary>Armazena se o SEndMail deve utilizar as credenciais do usuário atual.</summary>
		private Boolean _CredenciaisUsuario;

		/// <summary>Armazena se o SEndMail deve notificar devolução da mensagem.</summary>
		private Boolean _NotificaEntrega;
		#endregion

		#region "Propriedades do TO"
		/// <summary>
		/// Armazena a descrição da conta de e-mail.
		/// </summary>
		public String Descricao
		{
			get { return FDescricao; }
			set { FDescricao = value; }
		}

		/// <summary>
		/// Armazena o servidor de e-mail da conta de e-mail.
		/// </summary>
		public String ServidorEmail
		{
			get { return FServidorEmail; }
			set { FServidorEmail = value; }
		}

		/// <summary>
		/// Armazena o usuário da conta de e-mail.
		/// </summary>
		public String ContaUsuario
		{
			get { return FContaUsuario; }
			set { FContaUsuario = value; }
		}

		/// <summary>
		/// Armazena a senha do usuário da conta de e-mail.
		/// </summary>
		public String SenhaUsuario
		{
			// The password is stored and returned as plain text with no transformation.
			get { return FSenhaUsuario; }
			set { FSenhaUsuario = value; }
		}

		/// <summary>
		/// Armazena o email do remetente da conta de e-mail.
		/// </summary>
		public String EmailRemetente
		{
			get { return FEmailRemetente; }
			set { FEmailRemetente = value; }
		}

		/// <summary>
		/// Armazena o email de destino padrao da conta de e-mail.
		/// </summary>
		public String EmailDestinatario
		{
			get { return FEmailDestinatario; }
			set { FEmailDestinatario = value; }
		}

		/// <summary>
		/// Armazena a Data de Atualização da conta de e-mail.
		/// </summary>
		public DateTime Data
		{
			// The initial value is the time the object was constructed.
			get { return FData; }
			set { FData = value; }
		}

		/// <summary>
		/// Armazena qual é a porta SMTP que será utilizada pelo SendMail.
		/// </summary>
		public Int32 PortaSMTP
		{
			// The port starts at 0, so a caller has to assign a real SMTP port before this account
			// can be used.
			get { return _PortaSMTP; }
			set { _PortaSMTP = value; }
		}

		/// <summary>
		/// Armazena qual é o domínio dos usuários do servidor SMTP.
		/// </summary>
		public String Dominio
		{
			// Unlike the string fields above, which start as string.Empty, the domain starts as
			// null.
			get { return _Dominio; }
			set { _Dominio = value; }
		}

		/// <summary>
		/// Armazena se o SendMail deverá realizar autenticação.
		/// </summary>
		public Boolean Autenticacao
		{
			get { return _Autenticacao; }
			set { _Autenticacao = value; }
		}

		/// <summary>
		/// Armazena se o SendMail deverá trabalhar com SSL.
		/// </summary>
		public Boolean SSL
		{
			get { return _SSL; }
			set { _SSL = value; } 
		}

		/// <summary>
		/// Armazena se o SendMail deverá trabalhar com as credenciais padrão de usuário.
		/// </summary>
		public Boolean CredenciaisUsuario
		{
			get { return _CredenciaisUsuario; }
			set { _CredenciaisUsuario = value; }
		}

		/// <summary>
		/// Armazena se o SendMail deverá notificar devolução da mensagem.
		/// </summary>
		public Boolean NotificaEntrega
		{
			get
			{
				return _NotificaEntrega;
			}
			set
			{
				_NotificaEntrega = value;
			}
		}
		#endregion

		/// <summary>
		/// Monta o texto para o campo DescricaoTO.
		/// </summary>
		public override string DescricaoTO
		{
			// The description of this TO is its Descricao, which starts as an empty string rather
			// than null.
			get { return this.Descricao; }
		}
	}
}
