/*
 * Carries the details of one log entry as mutable properties: a CategoriaLogAplicacao, the
 * Exception, extra text, class and method names, an error message, an int tag and a string array
 * of parameters. No property checks or fills in values, so the strings and the exception stay null
 * until they are assigned.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
	using System;
	using System.Runtime.CompilerServices;
	using Alnolor.Componentes.Logger;

	public class LogComunicacao
	{
		private CategoriaLogAplicacao _Categoria;

		private Exception _Erro;

		private string _InformacoesAdicionaisErro;

		private string _Classe;

		private string _Metodo;

		private string _MensagemErro;

		/// <summary>
		/// Defaults to 0 until assigned.
		/// </summary>
		private int _TagMsg;

		/// <summary>
		/// The setter stores the caller's array reference, so later edits to that array change what
		/// this object holds.
		/// </summary>
		private string[] _ParametrosMsgTraduzida;

		public CategoriaLogAplicacao Categoria
		{
			get
			{
				return this._Categoria;
			}
			set
			{
				this._Categoria = value;
			}
		}

		public Exception Erro
		{
			get
			{
				return this._Erro;
			}
			set
			{
				this._Erro = value;
			}
		}

		public string InformacoesAdicionaisErro
		{
			get
			{
				return this._InformacoesAdicionaisErro;
			}
			set
			{
				this._InformacoesAdicionaisErro = value;
			}
		}

		public string Classe
		{
			get
			{
				return this._Classe;
			}
			set
			{
				this._Classe = value;
			}
		}

		public string MensagemErro
		{
			get
			{
				return this._MensagemErro;
			}
			set
			{
				this._MensagemErro = value;
			}
		}

		public string Metodo
		{
			get
			{
				return this._Metodo;
			}
			set
			{
				this._Metodo = value;
			}
		}

		public int TagMsg
		{
			get
			{
				return this._TagMsg;
			}
			set
			{
				this._TagMsg = value;
			}
		}

		public string[] ParametrosMsgTraduzida
		{
			get
			{
				return this._ParametrosMsgTraduzida;
			}
			set
			{
				this._ParametrosMsgTraduzida = value;
			}
		}
	}
}
