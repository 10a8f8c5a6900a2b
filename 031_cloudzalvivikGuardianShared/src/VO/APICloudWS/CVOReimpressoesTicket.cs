using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
	/// <summary>
	/// Objeto utilizado na chamada de criar revisão de um ticket.
	/// </summary>
    public class CVOReimpressoesTicket
    {
        #region Private Fields
		private string _Codigo;
		private DateTime _Data;
		private string _Observacao;
		private string _CodigoUsuario;
		#endregion Private Fields

		#region Public Constructors

		/// <summary>
		/// Needs a parameterless constructor so deserialization can create the object. No string
		/// fields are initialized, so they start as null.
		/// </summary>
		public CVOReimpressoesTicket()
        {
		}

        #endregion Public Constructors

        #region Public Properties

		/// <summary>
		/// Código da revisão.
		/// </summary>
		[DataMember()]
		public string Codigo
		{
			get
			{
				return this._Codigo;
			}
			set
			{
				this._Codigo = value;
			}
		}

		/// <summary>
		/// Data e Hora da revisão.
		/// </summary>
		[DataMember()]
		public DateTime Data
		{
			// DateTime is not nullable, so a missing value arrives as DateTime.MinValue, not null.
			// This class has no validation attributes, so no length or required rule applies to
			// its strings.
			get
			{
				return this._Data;
			}
			set
			{
				this._Data = value;
			}
		}

		/// <summary>
		/// Observação da Revisão
		/// </summary>
		[DataMember()]
		public string Observacao
		{
			get
			{
				return this._Observacao;
			}
			set
			{
				this._Observacao = value;
			}
		}

		/// <summary>
		/// Código do usuário responsável pela revisão do ticket.
		/// </summary>
		[DataMember()]
		public string CodigoUsuario
		{
			get
			{
				return this._CodigoUsuario;
			}
			set
			{
				this._CodigoUsuario = value;
			}
		}
		#endregion Public Properties
	}
}
