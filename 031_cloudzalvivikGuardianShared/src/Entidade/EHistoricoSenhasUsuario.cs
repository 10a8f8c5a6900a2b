using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
	/// <summary>
	/// One earlier password for a user, kept so that reuse can be checked against the history.
	/// </summary>
	[DataContract]
	public class EHistoricoSenhasUsuario : EBase
	{
		#region Private Fields
		/// <summary>
		/// Holds whatever the caller stores, and nothing here hashes or encodes it.
		/// </summary>
		string _senhaAnterior;

		/// <summary>
		/// Date the password was recorded, used to tell the history entries apart.
		/// </summary>
		DateTime _data;
		int _codigoDoUsuario;
		#endregion

		#region Public Properties
		/// <summary>
		/// Informa a senha anterior do usuário.
		/// </summary>
		[DataMember]
		public string SenhaAnterior
		{
			get { return _senhaAnterior; }
			set { _senhaAnterior = value; }
		}

		/// <summary>
		/// Informa a data de cadastro da senha atual de usuario.
		/// </summary>
		[DataMember]
		public DateTime Data
		{
			get { return _data; }
			set { _data = value; }
		}

		/// <summary>
		/// Informa o código do usuário.
		/// </summary>
		[DataMember]
		public int CodigoDoUsuario
		{
			get { return _codigoDoUsuario; }
			set { _codigoDoUsuario = value; }
		}
		#endregion

		#region Public Constructor
		public EHistoricoSenhasUsuario()
			: base() { }
		#endregion
	}
}
