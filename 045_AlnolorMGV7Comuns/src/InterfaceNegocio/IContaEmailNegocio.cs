/*
 * Contract for an e-mail account held as settable properties: server, SMTP port, domain, sender
 * and recipient, user account and password, and flags for authentication, SSL, credentials and
 * delivery notice.
 */
using System;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IContaEmailNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
	{
		#region Atributos do Banco

		string Descricao { get; set; }

		string ServidorEmail { get; set; }

		string ContaUsuario { get; set; }

		string SenhaUsuario { get; set; }

		string EmailRemetente { get; set; }

		string EmailDestinatario { get; set; }

		DateTime Data { get; set; }

		int PortaSMTP { get; set; }

		string Dominio { get; set; }

		bool Autenticacao { get; set; }

		bool SSL { get; set; }

		bool CredenciaisUsuario { get; set; }

		bool NotificaEntrega { get; set; }

		#endregion
	}
}
